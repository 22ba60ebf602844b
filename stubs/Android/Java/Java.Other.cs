// Stands for the java.io, java.net, java.util, javax.net.ssl and org.json bindings of Mono.Android
// (the Android runtime, which these machines lack). Java.IO.File works over System.IO; the other
// types are peers that only Java code fills, so they carry nothing beyond their handle here.
using System;
using Android.Runtime;

namespace Java.IO
{
    [Register("java/io/File", DoNotGenerateAcw = true)]
    public partial class File : Java.Lang.Object
    {
        readonly string path;

        public File(string pathname)
        {
            path = pathname ?? throw new ArgumentNullException(nameof(pathname));
        }

        public File(File parent, string child)
        {
            path = parent == null ? child : System.IO.Path.Combine(parent.path, child);
        }

        protected File(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// This is the host's separator, "\" on Windows, where Android's File.separator is "/".
        /// </summary>
        public static string Separator => System.IO.Path.DirectorySeparatorChar.ToString();

        /// <summary>
        /// GetFullPath also drops "." and ".." segments, where Java's getAbsolutePath keeps them.
        /// </summary>
        public string AbsolutePath => System.IO.Path.GetFullPath(path);

        public bool Exists() => System.IO.File.Exists(path) || System.IO.Directory.Exists(path);

        public bool Mkdirs()
        {
            if (System.IO.Directory.Exists(path))
                return false;
            // A failure, such as a file already at the path, throws IOException here, where Java's
            // mkdirs returns false.
            System.IO.Directory.CreateDirectory(path);
            return true;
        }

        public override string ToString() => path;
    }

    [Register("java/io/InputStream", DoNotGenerateAcw = true)]
    public abstract partial class InputStream : Java.Lang.Object
    {
        protected InputStream(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("java/io/FilterInputStream", DoNotGenerateAcw = true)]
    public partial class FilterInputStream : InputStream
    {
        protected FilterInputStream(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual int Available() => throw Java.Interop.NoJavaVM.Fail("java.io.FilterInputStream.available");
        public virtual bool MarkSupported() => throw Java.Interop.NoJavaVM.Fail("java.io.FilterInputStream.markSupported");
        public virtual int Read() => throw Java.Interop.NoJavaVM.Fail("java.io.FilterInputStream.read");
        public virtual int Read(byte[] b, int off, int len) => throw Java.Interop.NoJavaVM.Fail("java.io.FilterInputStream.read");
        public virtual long Skip(long n) => throw Java.Interop.NoJavaVM.Fail("java.io.FilterInputStream.skip");
    }

    [Register("java/io/IOException", DoNotGenerateAcw = true)]
    public partial class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
        protected IOException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.Net
{
    [Register("java/net/URL", DoNotGenerateAcw = true)]
    public sealed partial class URL : Java.Lang.Object
    {
        internal URL(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("java/net/URLConnection", DoNotGenerateAcw = true)]
    public abstract partial class URLConnection : Java.Lang.Object
    {
        protected URLConnection(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("java/net/HttpURLConnection", DoNotGenerateAcw = true)]
    public abstract partial class HttpURLConnection : URLConnection
    {
        protected HttpURLConnection(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.Util
{
    [Register("java/util/UUID", DoNotGenerateAcw = true)]
    public sealed partial class UUID : Java.Lang.Object
    {
        internal UUID(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("java/util/Date", DoNotGenerateAcw = true)]
    public partial class Date : Java.Lang.Object
    {
        protected Date(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.Util.Concurrent
{
    [Register("java/util/concurrent/Executor", "", "Java.Util.Concurrent.IExecutorInvoker")]
    public partial interface IExecutor : IJavaObject, Java.Interop.IJavaPeerable
    {
    }

    [Register("java/util/concurrent/ExecutorService", "", "Java.Util.Concurrent.IExecutorServiceInvoker")]
    public partial interface IExecutorService : IExecutor
    {
    }
}

namespace Javax.Net.Ssl
{
    [Register("javax/net/ssl/SSLException", DoNotGenerateAcw = true)]
    public partial class SSLException : Java.IO.IOException
    {
        public SSLException(string reason) : base(reason) { }
        protected SSLException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Org.Json
{
    [Register("org/json/JSONObject", DoNotGenerateAcw = true)]
    public partial class JSONObject : Java.Lang.Object
    {
        protected JSONObject(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
