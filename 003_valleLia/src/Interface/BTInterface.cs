/*
 * Runs one UMSR command at a time over a BLE link. The command is written with a 4-byte
 * total-length prefix, and notification chunks are gathered until a reply with a 2-byte length
 * prefix is complete. ExecCommand blocks while ExecuteAsync arms a pending TaskCompletionSource;
 * OnReceived completes it, and a timeout, disconnect or failed send faults it. The buffer, count,
 * expected and pending are shared with the link callbacks and touched only under receiveLock. Any
 * failure closes the link, and the next command reconnects.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace valleLia.Interface {
	/// <summary>
	/// Synchronous UMSR command interface over one BLE connection: a length-prefixed binary command
	/// and one length-prefixed binary answer. The connection object turns the service's notifications
	/// and writes into byte streams.
	/// </summary>
	public class BTInterface : UMSRInterface, IDisposable {
		/// <summary>The UMSR GATT service and its two 128-bit characteristic UUIDs.</summary>
		public static readonly Guid ServiceUuid = new Guid("9e7b0001-6d84-4b9a-a5a5-434c42543031");
		public static readonly Guid RxUuid = new Guid("9e7b0002-6d84-4b9a-a5a5-434c42543031");
		public static readonly Guid TxUuid = new Guid("9e7b0003-6d84-4b9a-a5a5-434c42543031");

		private readonly IBTConnection link;
		private readonly object receiveLock = new object();
		/// <summary>
		/// Holds the 2-byte length prefix plus the largest 16-bit length, 65535 payload bytes.
		/// </summary>
		private readonly byte[] receive = new byte[65537];
		private int count;
		private int expected;
		private TaskCompletionSource<byte[]> pending;
		public string Address { get; }

		/// <summary>Overall response timeout in milliseconds.</summary>
		public int ReadWriteTimeOut { get; set; } = 10000;

		public BTInterface( string address, IBTConnection connection ) {
			Address = address;
			link = connection;
			InterfaceType = (byte)EInterFaceType.BT;
			maximal_senddata_size = 4800;
			// Handlers stay attached until Dispose removes them.
			link.Received += OnReceived;
			link.Disconnected += OnDisconnected;
		}

		public override string ConText => "BT:" + Address;
		public override string ToString() => "Bluetooth " + Address;

		/// <summary>Connects if necessary.</summary>
		public async Task ConnectAsync( CancellationToken cancellation = default ) {
			if (IsConnected) 
				return;
			// Caps a connection attempt at 60 seconds on top of the caller's token. The extra
			// check treats a connect that returns after cancellation as failed.
			using var timeout = CancellationTokenSource.CreateLinkedTokenSource(cancellation);
			timeout.CancelAfter(60000);
			try {
				await link.ConnectAsync(Address, timeout.Token);
				timeout.Token.ThrowIfCancellationRequested();
				IsConnected = true;
			}
			catch {
				// Closing also marks the link disconnected and faults any waiting reply.
				Close();
				throw;
			}
		}

		private void OnReceived( byte[] data ) {
			lock (receiveLock) {
				// Chunks arriving while no command waits are dropped.
				if (pending == null) 
					return;
				if (data.Length > receive.Length - count) {
					pending.TrySetException(new IOException("BLE-Antwort ist zu groß."));
					return;
				}
				Buffer.BlockCopy(data, 0, receive, count, data.Length);
				count += data.Length;
				if (count >= 2 && expected == 0) {
					// The length is little-endian: a reply starting 05 00 gives expected 5 and
					// completes once count reaches 7.
					expected = receive[0] | (receive[1] << 8);
					if (expected == 0) {
						pending.TrySetException(new IOException("Leere BLE-Antwort."));
						return;
					}
				}
				if (expected > 0 && count >= expected + 2) {
					var response = new byte[expected];
					Buffer.BlockCopy(receive, 2, response, 0, response.Length);
					pending.TrySetResult(response);
				}
			}
		}

		private void OnDisconnected() {
			IsConnected = false;
			lock (receiveLock) {
				pending?.TrySetException(new IOException("Bluetooth-Verbindung unterbrochen."));
			}
		}

		public override byte[] ExecCommand( byte[] command, uint expectedLength = 0 ) {
			lock (lockob) {
				// Callers are serialised on lockob, and the exchange runs on the thread pool while
				// this thread blocks; expectedLength plays no part.
				return Task.Run(() => ExecuteAsync(command)).GetAwaiter().GetResult();
			}
		}

		private async Task<byte[]> ExecuteAsync( byte[] command ) {
			// Rejects commands under 4 bytes and frames over 5000 bytes, that is, commands longer
			// than 4996 bytes.
			if (command == null || command.Length < 4 || command.Length + 4 > 5000)
				throw new ArgumentException("Ungültige BLE-Befehlslänge.", nameof(command));
			using var timeout = new CancellationTokenSource(GetResponseTimeout(command, ReadWriteTimeOut));
			var reply = new TaskCompletionSource<byte[]>(
				TaskCreationOptions.RunContinuationsAsynchronously);
			lock (receiveLock) {
				// The new reply is armed before sending, so a reply arriving right after the write
				// lands in an empty buffer.
				count = expected = 0;
				pending = reply;
			}

			// On timeout the canceled reply becomes a TimeoutException below, after the link is
			// closed.
			using var registration = timeout.Token.Register(() => reply.TrySetCanceled());
			try {
				await SendAsync(command, timeout.Token).ConfigureAwait(false);
				return await reply.Task.ConfigureAwait(false);
			}
			catch (OperationCanceledException) when (timeout.IsCancellationRequested) {
				Close();
				throw new TimeoutException("BLE-Zeitüberschreitung.");
			}
			catch {
				Close();
				throw;
			}
			finally {
				lock (receiveLock) {
					// Late chunks from this exchange are then dropped by OnReceived.
					pending = null;
				}
			}
		}

		private async Task SendAsync( byte[] command, CancellationToken cancellation ) {
			if (!IsConnected) 
				await ConnectAsync(cancellation).ConfigureAwait(false);
			// The prefix counts itself: a 10-byte command is sent as 14 bytes starting with the
			// length 14.
			var whole = new byte[command.Length + 4];
			Buffer.BlockCopy(BitConverter.GetBytes(whole.Length), 0, whole, 0, 4);
			Buffer.BlockCopy(command, 0, whole, 4, command.Length);
			await link.WriteAsync(whole, cancellation).ConfigureAwait(false);
		}

		public override void Close() {
			link.Close();
			// Reports the disconnect locally, so IsConnected turns false and a pending reply fails
			// even if the link raises no event.
			OnDisconnected();
		}

		public void Dispose() {
			Close();
			link.Received -= OnReceived;
			link.Disconnected -= OnDisconnected;
		}
	}
}
