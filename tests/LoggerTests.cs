/*
 * Checks level lookup by name, which levels reach the file and with which labels, and that OFF or
 * an unreachable path writes nothing and throws nothing.
 */
using System;
using System.IO;
using DordaVia;
using Xunit;

public class LoggerTests
{
	[Fact]
	public void findsLevelByName(){
		// Lookup ignores case and surrounding spaces.
		Assert.Equal(Level.WARN, Level.getLeverByName("  wArN "));
		Assert.Equal(Level.OFF, Level.getLeverByName("trace"));
	}

	[Fact]
	public void writesOnlyLinesAtOrBelowLevelWithTheirOwnLabel(){
		string file = Path.GetTempFileName();
		File.WriteAllText(file, "earlier\n");
		Logger logger = new Logger();
		logger.logFile = file;
		logger.logLevel = Level.WARN;
		// Per the expected lines, this pattern puts <> before the label and message.
		logger.messagePattern = "'<>'";
		logger.fatal("f");
		logger.error(null);
		logger.warn("w");
		logger.info("i");
		logger.debug("d");
		// Earlier text is kept, a null message is written as NULL, and info and debug are skipped
		// at WARN.
		Assert.Equal(new[]{"earlier", "<>[FATAL]f", "<>[ERROR]NULL", "<>[WARN]w"}, File.ReadAllLines(file));
		Logger plain = new Logger();
		plain.logFile = file;
		plain.error("e");
		// A logger left at its defaults starts each line with a 21-character bracketed timestamp
		// near the current time.
		DateTime written = DateTime.ParseExact(File.ReadAllLines(file)[4].Substring(0, 21), "[yyyy-MM-dd HH:mm:ss]", null);
		Assert.True(Math.Abs((DateTime.Now - written).TotalMinutes) < 1);
		File.Delete(file);
	}

	[Fact]
	public void offAndBadPathWriteNothingAndThrowNothing(){
		string file = Path.GetTempFileName();
		Logger logger = new Logger();
		logger.logFile = file;
		logger.logLevel = Level.OFF;
		logger.fatal("f");
		Assert.Equal(0, new FileInfo(file).Length);
		File.Delete(file);

		string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "x.log");
		logger.logFile = missing;
		logger.logLevel = Level.DEBUG;
		logger.fatal("f");
		// Logging to a path in a missing directory must not create that directory.
		Assert.False(Directory.Exists(Path.GetDirectoryName(missing)));
	}
}
