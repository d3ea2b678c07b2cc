using System.IO;
using System.IO.Compression;
using TabStr;
using Xunit;

public class TabStrTests
{
	// A sheet of its own in a temp folder, converted there (Run reads Configs/tbl_str.zip from the
	// working folder); returns the converter, its debugFile holding the id lines.
	static TabConverter Convert(string dir)
	{
		Directory.CreateDirectory(Path.Combine(dir, "Configs"));
		File.WriteAllText(Path.Combine(dir, "sheet.tab"), "type\tname\tdesc\n1\tab\thello\nkey654\tskip\tskip\n2\tcd\tab\n");
		TabConverter tc = new TabConverter { sourceFile = Path.Combine(dir, "sheet"), debugFile = Path.Combine(dir, "sheet.txt") };
		tc.SetCell("name", "desc");
		tc.SetParse("name", "n");
		tc.SetParse("desc", "a", "b");
		ZipFile.Open(Path.Combine(dir, "Configs", "tbl_str.zip"), ZipArchiveMode.Create).Dispose();
		string cwd = Directory.GetCurrentDirectory();
		Directory.SetCurrentDirectory(dir);
		try
		{
			tc.Run();
		}
		finally
		{
			Directory.SetCurrentDirectory(cwd);
		}
		return tc;
	}

	static string TempDir()
	{
		return Directory.CreateTempSubdirectory("tabstr").FullName;
	}

	[Fact]
	public void ConverterWritesTheIdLinesAndThePoolThenTheDebugText()
	{
		TabConverter tc = Convert(TempDir());

		Assert.Equal("\t1\t2\n\t3\t1\n", File.ReadAllText(tc.debugFile));
		Assert.True(File.Exists(tc.parseResFile));
		tc.MakeDebug();
		Assert.Equal("\tab\thello\n\tcd\tab\n", File.ReadAllText(tc.debugFile));
	}

	[Fact]
	public void PoolGivesBackTheSheetsStringsPathsAndZipTables()
	{
		string dir = TempDir();
		Loader l = Loader.Load(Convert(dir).parseResFile);

		foreach (string s in new[] { "ab", "hello", "cd" })
			Assert.Equal(s, l.GetStr(l.FindStr(s)));
		int p = 0, f = 0;
		l.FindPath("ab/cd", ref p, ref f);
		Assert.Equal("ab/cd.tbl", l.GetPath(p, f));
		Assert.Equal(2, l.GetChainCount(l.FindStr("hello")));

		string zipPath = Path.Combine(dir, "tables.zip");
		using (ZipArchive zip = ZipFile.Open(zipPath, ZipArchiveMode.Create))
			using (StreamWriter w = new StreamWriter(zip.CreateEntry("ab/cd.tbl").Open()))
				w.Write("\t" + l.FindStr("hello") + "\t" + l.FindStr("cd") + "\n");
		TabLoader t = new TabLoader();
		t.Load(zipPath, l);
		Assert.Equal(1, t.RowAmount);
		Assert.Equal("hello", t.RowAt(0).GetCellValue(0));
		Assert.Equal("cd", t.RowAt(0).GetCellValue(1));
	}
}
