/* Stand-in for the Windows comctl32.dll: ImageList_Destroy as a no-op that reports success. */
int ImageList_Destroy(void *himl)
{
    (void)himl;
    return 1;
}
