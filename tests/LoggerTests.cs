using System;
using System.IO;
using DordaVia;
using Xunit;

public class LoggerTests
{
	[Fact]
	public void findsLevelByName(){
		Assert.Equal(Level.WARN, Level.getLeverByName("  wArN "));
		Assert.Equal(Level.OFF, Level.getLeverByName("trace"));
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
		Assert.False(Directory.Exists(Path.GetDirectoryName(missing)));
	}
}
