/*
 * Checks Downloader end to end against a local HTTP server. Each test starts a download, pumps
 * player frames until it stops running, then inspects the completion flag, progress, error text
 * and saved file. The payload and its uppercase hex MD5 are built once per class load, and the
 * server sends that same array, so expected and served bytes always match.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using UnityEngine;
using Xunit;

public class DownloadTests
{
	/// <summary>
	/// 200000 random bytes, different on every run; s_Md5 reads this array, so these static
	/// initializers must stay in this order.
	/// </summary>
	static readonly byte[] s_File = RandomNumberGenerator.GetBytes(200000);
	static readonly string s_Md5 = Convert.ToHexString(MD5.HashData(s_File));
	static readonly string s_Server = Serve();

	/// <summary>An HTTP server on 127.0.0.1 that answers /file with the file and any other path with 404.</summary>
	static string Serve()
	{
		string prefix;
		TestGame.Serve(context =>
		{
			if (context.Request.Url.AbsolutePath == "/file")
			{
				context.Response.ContentLength64 = s_File.Length;
				context.Response.OutputStream.Write(s_File);
			}
			else
				context.Response.StatusCode = 404;
		}, out prefix);
		return prefix;
	}

	static Downloader Download(string mainUrl, string backupUrl, string md5)
	{
		TestGame.Boot();
		Downloader downloader = new Downloader { mainUrl = mainUrl, backupUrl = backupUrl, md5 = md5, savePath = Path.Combine(TestGame.DataPath, "downloads", Guid.NewGuid() + ".bin") };
		downloader.Start();
		// Waits at most 500 frames of about 10 ms each, roughly five seconds; the assert below
		// fails the test if the download is still running then.
		for (int i = 0; i < 500 && downloader.isRunning; i++)
		{
			Player.Frame();
			Thread.Sleep(10);
		}
		Assert.False(downloader.isRunning);
		return downloader;
	}

	[Fact]
	public void DownloadSavesTheFileWithItsMd5()
	{
		Downloader downloader = Download(s_Server + "file", null, s_Md5);

		Assert.True(downloader.isCompleted);
		Assert.Equal(1f, downloader.fProgress);
		Assert.Equal(s_Md5, Convert.ToHexString(MD5.HashData(File.ReadAllBytes(downloader.savePath))));
	}

	[Fact]
	public void ADeadMainUrlFallsBackToTheBackupAndAWrongMd5EndsInAnError()
	{
		Downloader fallback = Download(s_Server + "missing", s_Server + "file", s_Md5);
		Assert.True(fallback.isCompleted);
		Assert.Equal(s_File, File.ReadAllBytes(fallback.savePath));

		Downloader wrong = Download(s_Server + "file", s_Server + "file?backup", new string('0', 32));
		Assert.False(wrong.isCompleted);
		// The error names the backup URL, the last one the download used.
		Assert.Equal("MD5 mismatch: " + s_Server + "file?backup", wrong.error);
		Assert.False(File.Exists(wrong.savePath));
	}
}
