/*
 * Appends timestamped, level-labelled lines to a file, dropping any message whose level number
 * exceeds the configured threshold. Each public level method sets the shared _messageLevel field
 * before calling log, and formatMessage reads that field to pick the label, so the assignment must
 * come first. Each call opens the file, moves to its end, writes one line and closes it.
 */
using System;

using System.IO;
namespace DordaVia
{
	public class Logger
	{
		private string _logFile;
		/// <summary>
		/// With the default of DEBUG all five methods write; setting OFF (-1) makes even fatal fail
		/// its check and write nothing.
		/// </summary>
		private int _logLevel = Level.DEBUG;
		private int _messageLevel;
		private string _messagePattern = "[yyyy-MM-dd HH:mm:ss]";
		public Logger()
		{
		}
		public int logLevel{
			get{
				return _logLevel;
			}
			set{
				_logLevel = value;
			}
		}
		public string messagePattern{
			get{
				return _messagePattern;
			}
			set{
				_messagePattern = value;
			}
		}
		public string logFile{
			get{
				return _logFile;
			}
			set{
				_logFile = value;
			}
		}
		
		public void fatal(object message){
			if (_logLevel >= Level.FATAL ){
				_messageLevel = Level.FATAL;
				if(message == null)log("NULL");
				else log(message.ToString());
			}
		}

		public void error(object message){
			if (_logLevel >= Level.ERROR ){
				_messageLevel = Level.ERROR;
				if(message == null)log("NULL");
				else log(message.ToString());
			}
		}
		
		public void warn(object message){
			if (_logLevel >= Level.WARN ){
				_messageLevel = Level.WARN;
				if(message == null)log("NULL");
				else log(message.ToString());
			}
		}

		public void info(object message){
			if (_logLevel >= Level.INFO ){
				_messageLevel = Level.INFO;
				if(message == null)log("NULL");
				else log(message.ToString());
			}
		}

		public void debug(object message){
			if (_logLevel >= Level.DEBUG ){
				_messageLevel = Level.DEBUG;
				if(message == null)log("NULL");
				else log(message.ToString());
			}
		}

		/// <summary>
		/// Any failure, such as a bad path, is caught, and the line is
		/// dropped.
		/// </summary>
		private void log(string message){
			try{
				using FileStream fsLogFile = new FileStream(_logFile, FileMode.OpenOrCreate);
				
				// OpenOrCreate opens at position zero, so moving to the end makes each write
				// append instead of overwriting earlier lines.
				fsLogFile.Position = fsLogFile.Length; 
			

				StreamWriter writer = new StreamWriter(fsLogFile);
				
				writer.WriteLine(formatMessage(message));

				writer.Close();
			}catch(Exception){
				// ignore
			}
		}
		
		private string formatMessage(string message){
			// The label comes from the message's own level.
			return DateTime.Now.ToString(_messagePattern) + "[" + Level.LEVEL_STRING[_messageLevel] + "]" + message;
		}
	}
}
