using System;
using System.Diagnostics;
using System.IO;

namespace valleLia.Interface {
	/// <summary>
	/// <para>
	/// Serial (console/UART) command transport.
	/// This is the single definition of the transport-level framing: a 4-byte
	/// length prefix in front of the command and a 2-byte length prefix in
	/// front of the response.</para>
	/// </summary>
	internal static class SerialCommandTransport {
		/// <summary>
		/// <para>
		/// Writes the framed command and, if a response is expected, reads the
		/// 2-byte length prefix plus that many payload bytes (all bounded by one
		/// deadline). Returns the payload, or the raw command when
		/// no response is expected.</para>
		/// </summary>
		/// <exception cref="TimeoutException">the response did not complete in time.</exception>
		/// <exception cref="IOException">the stream ended or returned an invalid length.</exception>
		public static byte[] Exchange(
			byte[] command,
			Action<byte[], int, int> write,
			Func<byte[], int, int, int, int> read, // (buffer, offset, length, timeout) -> bytes read, blocks up to the timeout
			int responseTimeout,
			bool expectResponse = true,
			int maximumResponseBytes = 65535 ) {
			// The 4-byte prefix is the whole frame length including itself, e.g. 6 command bytes
			// give prefix 10.
			var frame = new byte[command.Length + 4];
			Buffer.BlockCopy(BitConverter.GetBytes((uint)frame.Length), 0, frame, 0, 4);
			Buffer.BlockCopy(command, 0, frame, 4, command.Length);
			write(frame, 0, frame.Length);
			// With no response expected nothing is read and the command itself is returned.
			if (!expectResponse) 
				return command;

			// One stopwatch spans both reads, so header and payload share a single deadline
			// instead of each getting the full timeout.
			var clock = Stopwatch.StartNew();
			var header = new byte[2];
			ReadExactly(header, read, responseTimeout, clock);
			// The 2-byte prefix counts only the payload, unlike the 4-byte command prefix; a
			// length of 0 returns an empty array.
			var length = BitConverter.ToUInt16(header, 0);
			if (length > maximumResponseBytes)
				throw new IOException("Serial response exceeds the command's size limit.");
			var payload = new byte[length];
			ReadExactly(payload, read, responseTimeout, clock);
			return payload;
		}

		private static void ReadExactly( byte[] buffer, Func<byte[], int, int, int, int> read, int timeout, Stopwatch clock ) {
			int received = 0;
			while (received < buffer.Length) {
				// Each read gets only the time still left, e.g. 1000 ms total with 700 ms used
				// allows 300 ms.
				long remaining = timeout - clock.ElapsedMilliseconds;
				if (remaining <= 0) 
					throw new TimeoutException("Serial response deadline exceeded.");
				int count = read(buffer, received, buffer.Length - received, (int)remaining);
				// Zero or negative bytes is treated as the stream having ended.
				if (count <= 0) 
					throw new EndOfStreamException("Incomplete serial response.");
				if (count > buffer.Length-received) 
					throw new IOException("Invalid serial read length.");
				received += count;
			}
		}

		/// <summary>
		/// <para>
		/// Clears both buffers and disposes the port, reporting each failure
		/// through <paramref name="reportError"/> instead of being swallowed.</para>
		/// </summary>
		public static void DiscardAndDispose(
			Action discardOutput,
			Action discardInput,
			Action dispose,
			Action<Exception> reportError ) {
			// Each step runs even if an earlier one threw, so the port is still disposed after a
			// failed discard.
			foreach (Action step in new[] { discardOutput, discardInput, dispose }) {
				try { step(); } catch (Exception error) { reportError(error); }
			}
		}
	}
}
