/* Stand-in for Windows' advapi32.dll, which these machines lack: RegCloseKey alone. */
int RegCloseKey(void *hKey)
{
    return hKey ? 0 : 6; /* ERROR_SUCCESS, or ERROR_INVALID_HANDLE for null */
}
