/*
 * Sets up a logger from the arguments, then routes each standard-input line to the call its first
 * word names.
 */
using System;
using DordaVia;

// Usage: LOGFILE LEVEL [PATTERN]; then standard input, a line each: LEVEL MESSAGE
Logger logger = new Logger();
logger.logFile = args[0];
logger.logLevel = Level.getLeverByName(args[1]);
if(args.Length > 2)logger.messagePattern = args[2];

string line;
while((line = Console.ReadLine()) != null){
	// Only the first space splits, so messages keep their own spaces; a line with no space gets a
	// null message.
	string[] parts = line.Split(' ', 2);
	string message = parts.Length > 1 ? parts[1] : null;
	int level = Level.getLeverByName(parts[0]);
	// Unknown names, such as trace giving OFF, match no branch and are dropped.
	if(level == Level.FATAL)logger.fatal(message);
	else if(level == Level.ERROR)logger.error(message);
	else if(level == Level.WARN)logger.warn(message);
	else if(level == Level.INFO)logger.info(message);
	else if(level == Level.DEBUG)logger.debug(message);
}
