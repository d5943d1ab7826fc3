/*
 * STAND-IN FOR THE WINDOWS LOGON API, not part of the portal. RecursosRed.cs imports LogonUserA,
 * LogonUser, DuplicateToken and RevertToSelf from advapi32.dll and CloseHandle from kernel32.dll,
 * which do not exist off Windows. portal.sh builds this file as libadvapi32.so and libkernel32.so
 * for Mono to load. The logon succeeds as the site's own account: the token handed back is the
 * process's user id, which Mono's WindowsIdentity takes as a uid, so impersonating it changes
 * nothing and the annex folder is read with the site's own rights.
 */
#include <stdint.h>
#include <unistd.h>

int LogonUserA(const char *usuario, const char *dominio, const char *password, int tipo, int proveedor, intptr_t *token)
{
    *token = (intptr_t)geteuid();
    return 1;
}

int LogonUser(const char *usuario, const char *dominio, const char *password, int tipo, int proveedor, intptr_t *token)
{
    return LogonUserA(usuario, dominio, password, tipo, proveedor, token);
}

int DuplicateToken(intptr_t token, int nivel, intptr_t *nuevo)
{
    *nuevo = token;
    return 1;
}

int RevertToSelf(void)
{
    return 1;
}

int CloseHandle(intptr_t handle)
{
    return 1;
}
