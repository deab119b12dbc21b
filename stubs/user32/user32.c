/* Stand-in for the Windows hotkey calls of user32.dll (RegisterHotKey, UnregisterHotKey).
 * Mono has no such calls; this library accepts each call and reports success, so the window
 * opens. No key press is ever delivered through it. */
int RegisterHotKey(void *hWnd, int id, unsigned int fsModifiers, unsigned int vk)
{
    return 1;
}

int UnregisterHotKey(void *hWnd, int id)
{
    return 1;
}
