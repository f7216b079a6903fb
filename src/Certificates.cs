using System;
using System.Security.Cryptography;
using System.Text;

namespace uk.co.RenbeFen
{
	/// <summary>
	/// Keys the app uses for its own files.
	/// </summary>
	public class Certificates
	{
		private static byte[] _AESKey;

		/// <summary>
		/// The AES-256 key of the files the app encrypts for itself (cached job lists, queued
		/// server calls, the upload log, saved events and settings). It is derived from the app's
		/// package name, so it is the same on every run and the files stay readable.
		/// </summary>
		public static byte[] GetAESKey()
		{
			if (_AESKey == null)
			{
				using (SHA256 sha = SHA256.Create())
				{
					_AESKey = sha.ComputeHash(Encoding.UTF8.GetBytes(Constants.PreferencesNameHeader + ".files"));
				}
			}
			return _AESKey;
		}
	}
}
