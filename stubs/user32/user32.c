/* Stand-in for Windows' user32.dll, which exists only on Windows: SendMessage prints each
   message it gets on one line and returns 0, so the library's upload progress can be seen. */
#include <stdio.h>

int SendMessage(void *hWnd, int msg, int wParam, int lParam)
{
    printf("SendMessage hWnd=%p msg=%d wParam=%d lParam=%d\n", hWnd, msg, wParam, lParam);
    fflush(stdout);
    return 0;
}
