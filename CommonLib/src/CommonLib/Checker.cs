using System.IO;
using System.Net.NetworkInformation;

namespace CommonLib
{
	/// <summary>
	/// Статический класс, содержит методы, проверяющие различные параметры, необходимые для закачки.
	/// </summary>
	public static class Checker
	{
		/// <summary>
		/// Проверить интернет соединение.
		/// </summary>
		public static void checkInternetConnection()
		{
			// Throws only when every listed host fails, so adding hosts makes the check more
			// lenient.
			string[] sites = { "www.google.com" };

			using Ping pingSender = new Ping();
			PingReply reply = null;
			int count = 0;

			try
			{
				foreach (string site in sites)
				{
					// A 5 s timeout; a slower reply counts as a failure.
					reply = pingSender.Send(site, 5000);
					if (reply.Status != IPStatus.Success)
					{
						count++;
					}
					// Checked inside the loop, so the throw happens once the last host fails.
					if (count == sites.Length)
					{
						throw new InternetConnectionException();
					}
				}
			}
			catch
			{
				// Any exception, including the one thrown above or a DNS failure, surfaces as
				// InternetConnectionException.
				throw new InternetConnectionException();
			}
		}

		/// <summary>
		/// Проверить достаточно ли свободного места для закачки.
		/// </summary>
		/// <param name="disk">Диск</param>
		/// <param name="mediaSize">Размер файла (байт)</param>
		public static void checkFreeDiskSpace(string disk, int mediaSize)
		{
			// Rejects zero and negative sizes before touching the drive.
			if(string.IsNullOrEmpty(disk) || mediaSize <= 0)
			{
				throw new InputArgumentException();
			}

			long freeDiskSpace = 0;

			try
			{
		   		// Disk is a drive name or root, for example "C" or "C:\\".
		   		DriveInfo driveInfo = new DriveInfo(disk);
		   		freeDiskSpace = driveInfo.AvailableFreeSpace;
			}
			catch{}

			// Compares bytes only, with no margin; 1000 bytes needed and 1000 free passes.
			if (mediaSize > freeDiskSpace)
			{
				throw new FreeDiskSpaceException();
			}
		}
	}
}
