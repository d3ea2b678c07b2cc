/*
 * Copies single files, file lists and whole directory trees, always overwriting files already at
 * the destination. CopyDirectory creates the destination, copies the source's top-level files
 * through CopyFiles, then recurses into each subdirectory, joining paths with a forward slash.
 */
using System.IO;

public class DirectoryHelper
{
	public static void CopyFile(string dstFile, string srcFile)
	{
		FileInfo fileInfo = new FileInfo(srcFile);
		fileInfo.CopyTo(dstFile, overwrite: true);
	}

	public static void CopyFiles(string dstDir, FileInfo[] files)
	{
		foreach (FileInfo fileInfo in files)
		{
			fileInfo.CopyTo(dstDir + "/" + fileInfo.Name, overwrite: true);
		}
	}

	public static void CopyDirectory(string dstDir, string srcDir)
	{
		Directory.CreateDirectory(dstDir);
		DirectoryInfo directoryInfo = new DirectoryInfo(srcDir);
		FileInfo[] files = directoryInfo.GetFiles();
		CopyFiles(dstDir, files);
		DirectoryInfo[] directories = directoryInfo.GetDirectories();
		foreach (DirectoryInfo subDirectory in directories)
		{
			CopyDirectory(dstDir + "/" + subDirectory.Name, srcDir + "/" + subDirectory.Name);
		}
	}
}
