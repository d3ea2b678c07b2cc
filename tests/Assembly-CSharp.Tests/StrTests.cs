/*
 * Checks Str.T's scanner, which reads one value at index i and advances i past it. End consumes an
 * expected mark and throws otherwise, and booleans match in any letter case.
 */
using System;
using Xunit;

public class StrTests
{
	[Fact]
	public void ScannerReadsIntsFloatsBooleansAndEndMarks()
	{
		string s = "42,-1.25, True ;FALSE x";
		int i = 0;

		Assert.Equal(42, Str.T.NextI(s, ref i));
		Str.T.End(s, ',', ref i);
		Assert.Equal(-1.25f, Str.T.NextF(s, ref i));
		Str.T.End(s, ',', ref i);
		Assert.True(Str.T.NextB(s, ref i));
		Str.T.End(s, ';', ref i);
		Assert.False(Str.T.NextB(s, ref i));
		Assert.Equal(s.Length - 1, i);
		Assert.Throws<Exception>(() => Str.T.End(s, ';', ref i));
	}

	[Fact]
	public void ScannerRejectsWordsOutsideItsSpellings()
	{
		int i = 0;
		Assert.Throws<Exception>(() => Str.T.NextB("tree", ref i));
		i = 0;
		Assert.Throws<Exception>(() => Str.T.NextB("fake!", ref i));
	}
}
