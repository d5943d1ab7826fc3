using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Runtime.InteropServices;
using System.Security.Principal;

/// <summary>
/// Clase que permite obtener recursos de la red con unas credenciales concretas.
/// </summary>
public static class RecursosRed
{
    #region Clases importadas del API de Windows
    /// <summary>
    /// Tipo de sesion a crear
    /// </summary>
    public const int LOGON32_LOGON_INTERACTIVE = 2;
    public const int LOGON32_LOGON_NETWORK = 3;
    public const int LOGON32_LOGON_BATCH = 4;
    public const int LOGON32_LOGON_SERVICE = 5;
    public const int LOGON32_LOGON_UNLOCK = 7;
    public const int LOGON32_LOGON_NETWORK_CLEARTEXT = 8;
    public const int LOGON32_LOGON_NEW_CREDENTIALS = 9;

    /// <summary>
    /// Tipo de proveedor de seguridad
    /// </summary>
    public const int LOGON32_PROVIDER_DEFAULT = 0;
    public const int LOGON32_PROVIDER_WINNT35 = 1;
    public const int LOGON32_PROVIDER_WINNT40 = 2;
    public const int LOGON32_PROVIDER_WINNT50 = 3;

    /// <summary>
    /// Funcion que crea una nueva sesion
    /// </summary>
    /// <param name="lpszUserName">Nombre de usuario</param>
    /// <param name="lpszDomain">Nombre de dominio</param>
    /// <param name="lpszPassword">Clave de paso</param>
    /// <param name="dwLogonType">Tipo de sesion</param>
    /// <param name="dwLogonProvider">Tipo de proovedor de seguridad</param>
    /// <param name="phToken">Manejador a la identidad generada</param>
    /// <returns>1 = OK.  0 = Error.</returns>
    [DllImport("advapi32.dll")]
    private static extern int LogonUserA(String lpszUserName,
        String lpszDomain,
        String lpszPassword,
        int dwLogonType,
        int dwLogonProvider,
        ref IntPtr phToken);

    /// <summary>
    /// SetLastError is set, so after a 0 return Marshal.GetLastWin32Error gives the failure code.
    /// LogonUserA above does not set it.
    /// </summary>
    [DllImport("advapi32.dll", SetLastError = true)]
    public static extern int LogonUser(String lpszUserName,
        String lpszDomain,
        String lpszPassword,
        int dwLogonType,
        int dwLogonProvider,
        ref IntPtr phToken);

    /// <summary>
    /// Funcion que duplica una identidad de usuario ya creada
    /// </summary>
    /// <param name="hToken">Token del usuario</param>
    /// <param name="impersonationLevel">Token de suplantacion, generado por la funcion *LogonUser*</param>
    /// <param name="hNewToken">Nueva identidad</param>
    /// <returns>1 = OK.  0 = Error.</returns>
    [DllImport("advapi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
    private extern static int DuplicateToken(IntPtr hToken,
        int impersonationLevel,
        ref IntPtr hNewToken);

    /// <summary>
    /// Elimina la indentidad existente en la sesion
    /// </summary>
    [DllImport("advapi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
    private static extern bool RevertToSelf();

    /// <summary>
    /// Cierra el manejador de la función LogonUser
    /// </summary>
    [DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    private static extern bool CloseHandle(IntPtr handle);
    #endregion

    /// <summary>
    /// Suplamntacion del token a una nueva sesion
    /// </summary>
    /// <param name="userName">Usuario</param>
    /// <param name="domain">Dominio</param>
    /// <param name="password">Contraseña</param>
    /// <returns>Informacion del token asiganado</returns>
    public static WindowsImpersonationContext impersonateValidUser(string userName, string domain, string password)
    {
        // Returns an active impersonation context or null. The caller must check for null and
        // later pass the result to undoImpersonation. RevertToSelf runs first so the logon happens
        // under the process identity. If RevertToSelf fails, no logon is attempted.
        WindowsIdentity identity;
        WindowsImpersonationContext impersonationContext;
        IntPtr tokenHandle = new IntPtr(0);
        IntPtr dupeTokenHandle = new IntPtr(0);

        //Revierte los cambios
        if (RevertToSelf())
        {
            //Logon al dominio para el usuario nombrado.  
            if (LogonUserA(userName, domain, password, LOGON32_LOGON_INTERACTIVE,
                LOGON32_PROVIDER_DEFAULT, ref tokenHandle) != 0)
            {
                // Duplica el Token de Logon a un token que pueda ser usado.
                if (DuplicateToken(tokenHandle, 2, ref dupeTokenHandle) != 0)
                {
                    //Inicia la suplantación
                    identity = new WindowsIdentity(dupeTokenHandle);
                    // The duplicated token, not the logon token, is the one impersonated.
                    impersonationContext = identity.Impersonate();
                    if (impersonationContext != null)
                    {
                        // Both handles are closed only after Impersonate returned a context. The
                        // context is what keeps the impersonation alive.
                        CloseHandle(tokenHandle);
                        CloseHandle(dupeTokenHandle);
                        return impersonationContext;
                    }
                }
            }
        }
        // On any failure, closes whichever handles were filled in. A handle still at zero was
        // never obtained.
        if (tokenHandle != IntPtr.Zero)
            CloseHandle(tokenHandle);
        if (dupeTokenHandle != IntPtr.Zero)
            CloseHandle(dupeTokenHandle);
        
        return null;
    }

    public static WindowsImpersonationContext impersonateRemoteValidUser(string userName, string domain, string password)
    {
        // LOGON32_LOGON_NEW_CREDENTIALS keeps the local identity. The supplied credentials are
        // used only for outbound network access, such as remote shares. The rest of the sequence
        // and the null result on failure match impersonateValidUser.
        WindowsIdentity identity;
        WindowsImpersonationContext impersonationContext;
        IntPtr tokenHandle = new IntPtr(0);
        IntPtr dupeTokenHandle = new IntPtr(0);

        //Revierte los cambios
        if (RevertToSelf())
        {
            //Logon al dominio para el usuario nombrado.  
            if (LogonUser(userName, domain, password, LOGON32_LOGON_NEW_CREDENTIALS,
                LOGON32_PROVIDER_WINNT50, ref tokenHandle) != 0)
            {
                // Duplica el Token de Logon a un token que pueda ser usado.
                if (DuplicateToken(tokenHandle, 2, ref dupeTokenHandle) != 0)
                {
                    //Inicia la suplantación
                    identity = new WindowsIdentity(dupeTokenHandle);
                    impersonationContext = identity.Impersonate();
                    if (impersonationContext != null)
                    {
                        CloseHandle(tokenHandle);
                        CloseHandle(dupeTokenHandle);
                        return impersonationContext;
                    }
                }
            }
        }
        if (tokenHandle != IntPtr.Zero)
            CloseHandle(tokenHandle);
        if (dupeTokenHandle != IntPtr.Zero)
            CloseHandle(dupeTokenHandle);

        return null;
    }

    /// <summary>
    /// Deshace los cambios realizados en la sesion
    /// </summary>
    /// <param name="impersonationContext"></param>
    public static void undoImpersonation(WindowsImpersonationContext impersonationContext)
    {
        // A null context, as returned by a failed impersonation, is accepted and ignored.
        if (impersonationContext != null)
            impersonationContext.Undo();
        impersonationContext = null;
    }
}
