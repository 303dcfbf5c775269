// Windows Bluetooth stand-in (stubs/WindowsBluetooth): the Windows Runtime helpers that
// 002_CLBluetooth/src/WindowsBTConnection.cs calls: the event handler type, the async operation with
// its AsTask, and the byte buffer with AsBuffer and ToArray. Only those members.
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage.Streams;

namespace Windows.Foundation
{
    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);

    public interface IAsyncOperation<TResult>
    {
        Task<TResult> AsTask(CancellationToken cancellationToken);
    }

    internal sealed class AsyncOperation<TResult> : IAsyncOperation<TResult>
    {
        private readonly Task<TResult> task;

        public AsyncOperation(Task<TResult> task)
        {
            this.task = task;
        }

        public static IAsyncOperation<TResult> Done(TResult result) => new AsyncOperation<TResult>(Task.FromResult(result));

        public Task<TResult> AsTask(CancellationToken cancellationToken) => task.WaitAsync(cancellationToken);
    }
}

namespace Windows.Storage.Streams
{
    /// <summary>
    /// Only a read-only Length here; the Windows IBuffer also has Capacity and a settable Length.
    /// </summary>
    public interface IBuffer
    {
        uint Length { get; }
    }

    internal sealed class ArrayBuffer : IBuffer
    {
        public readonly ArraySegment<byte> Bytes;

        public ArrayBuffer(ArraySegment<byte> bytes)
        {
            Bytes = bytes;
        }

        public uint Length => (uint)Bytes.Count;
    }
}

namespace System.Runtime.InteropServices.WindowsRuntime
{
    public static class WindowsRuntimeBufferExtensions
    {
        public static IBuffer AsBuffer(this byte[] source, int offset, int length) => new ArrayBuffer(new ArraySegment<byte>(source, offset, length));

        /// <summary>
        /// Only buffers from AsBuffer convert here; any other IBuffer throws InvalidCastException,
        /// while the Windows ToArray reads any IBuffer.
        /// </summary>
        public static byte[] ToArray(this IBuffer source) => ((ArrayBuffer)source).Bytes.ToArray();
    }
}
