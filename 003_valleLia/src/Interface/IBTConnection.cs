/*
 * Abstracts a connection that is opened by address and written with byte arrays, and that reports
 * received bytes and disconnects through events.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace valleLia.Interface
{
	public interface IBTConnection
	{
		event Action<byte[]> Received;
		event Action Disconnected;

		Task ConnectAsync(string address, CancellationToken cancellation);

		Task WriteAsync(byte[] data, CancellationToken cancellation);

		void Close();
	}
}
