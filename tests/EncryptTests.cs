/*
 * Checks that the Encrypt classes of the term, dictionary and memory engines behave the same. For
 * the same key, each must encrypt strings and byte arrays to identical output and decrypt them
 * back to the input. Each must also map a null or empty string to "".
 */
using Xunit;

namespace Tests
{
	public class EncryptTests
	{
		[Fact]
		public void StringsRoundTripThroughEachEncrypt()
		{
			// The mixed Latin and Chinese text checks that non-ASCII characters survive the round
			// trip.
			string text = "Term 术语 memory";
			string term = TermEngine.Encrypt.EncryptString(text, 7);
			string dict = DictEngine.Encrypt.EncryptString(text, 7);
			string mem = MemEngine.Encrypt.EncryptString(text, 7);
			Assert.NotEqual(text, term);
			Assert.Equal(term, dict);
			Assert.Equal(term, mem);
			Assert.Equal(text, TermEngine.Encrypt.DecryptString(term, 7));
			Assert.Equal(text, DictEngine.Encrypt.DecryptString(dict, 7));
			Assert.Equal(text, MemEngine.Encrypt.DecryptString(mem, 7));
		}

		[Fact]
		public void ByteArraysRoundTripThroughEachEncrypt()
		{
			byte[] original = { 0, 1, 0x7f, 0x80, 0xfe, 0xff };
			byte[] term = (byte[])original.Clone();
			byte[] dict = (byte[])original.Clone();
			byte[] mem = (byte[])original.Clone();
			// The byte-array methods work in place through ref, so each engine gets its own clone
			// of the input.
			TermEngine.Encrypt.EncryptByteArr(ref term, 0xa5);
			DictEngine.Encrypt.EncryptByteArr(ref dict, 0xa5);
			MemEngine.Encrypt.EncryptByteArr(ref mem, 0xa5);
			Assert.NotEqual(original, term);
			Assert.Equal(term, dict);
			Assert.Equal(term, mem);
			TermEngine.Encrypt.DecryptByteArr(ref term, 0xa5);
			DictEngine.Encrypt.DecryptByteArr(ref dict, 0xa5);
			MemEngine.Encrypt.DecryptByteArr(ref mem, 0xa5);
			Assert.Equal(original, term);
			Assert.Equal(original, dict);
			Assert.Equal(original, mem);
		}

		[Fact]
		public void NullAndEmptyGiveEmpty()
		{
			Assert.Equal("", TermEngine.Encrypt.EncryptString(null, 7));
			Assert.Equal("", TermEngine.Encrypt.DecryptString("", 7));
			Assert.Equal("", DictEngine.Encrypt.EncryptString("", 7));
			Assert.Equal("", DictEngine.Encrypt.DecryptString(null, 7));
			Assert.Equal("", MemEngine.Encrypt.EncryptString(null, 7));
			Assert.Equal("", MemEngine.Encrypt.DecryptString("", 7));
		}
	}
}
