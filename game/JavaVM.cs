/*
 * Declares static P/Invoke bindings to entry points of the native jni library. Each extern returns
 * an int status code, and only GetEnv takes an argument, a version number passed straight through.
 */
using System.Runtime.InteropServices;

/*
 *  Method call table for JavaVM interface in libjni
 */
public class JavaVM
{
    [DllImport("jni", EntryPoint="DestroyJavaVM")]
    public static extern int DestroyJavaVM();
    [DllImport("jni", EntryPoint="AttachCurrentThread")]
    public static extern int AttachCurrentThread();
    [DllImport("jni", EntryPoint="DetachCurrentThread")]
    public static extern int DetachCurrentThread();
    [DllImport("jni", EntryPoint="GetEnv")]
    public static extern int GetEnv(int version);
    [DllImport("jni", EntryPoint="AttachCurrentThreadAsDaemon")]
    public static extern int AttachCurrentThreadAsDaemon();
}
