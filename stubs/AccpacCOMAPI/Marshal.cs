// Stands in for System.Runtime.InteropServices.Marshal.FinalReleaseComObject on Sage 300's COM
// objects. It lives in the global namespace, which C# searches before the namespaces a file imports,
// so the program's calls on the stand-in's objects land here; like the framework's, it refuses
// objects that are not Sage 300 objects.
using System;
using AccpacCOMAPI;

public static class Marshal
{
    public static int FinalReleaseComObject(object o)
    {
        if (!(o is AccpacSession || o is AccpacDBLink || o is AccpacView || o is AccpacViewCompositeNames))
            throw new ArgumentException("The object's type must be __ComObject or derived from __ComObject.", "o");
        return 0;
    }
}
