/*
 * Writes log entries to text files and turns exceptions into messages for the user. LogToFile is
 * the single writer, and ShowException, LogExceptionToFile and LogService all end in it. Each
 * entry goes to a dated folder under the startup folder unless another folder is given. The file
 * name holds the log type and a counter that moves past files over 5 MB.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ResourceText;

namespace AutoUpdateJALRERO
{
	public static class LogFile
	{
		
		/// <summary>
		/// Chooses a message by matching the exception text against fixed strings, and the first
		/// match wins; the first case shows nothing. Unmatched exceptions show the raw message when
		/// showMessageException is true, otherwise a generic message with strMessage appended when
		/// given. The exception is logged afterwards.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static void ShowException( this Exception exception, bool showMessageException = false, string strMessage = "" )
		{
			try
			{
				if( exception.Message.Contains( Messages.Value( 6484 ) ) )
				{
					LogFile.LogExceptionToFile( exception );
				}
				else if( exception.Message.Contains( Messages.Value( 6606 ) ) )
				{
					MessageBox.Show( Messages.Value( 6678 ) );
				}
				else if( exception.Message.Contains( Messages.Value( 6782 ) ) )
				{
					MessageBox.Show( Messages.Value( 6886 ) );
				}
				else if( exception.Message.Contains( Messages.Value( 7016 ) ) )
				{
					MessageBox.Show( Messages.Value( 7066 ), Messages.Value( 4142 ) );
				}
				else if( exception.Message.Contains( Messages.Value( 7150 ) ) )
				{
					MessageBox.Show( Messages.Value( 7196 ), Messages.Value( 4142 ) );
				}
				else if( exception.Message.Contains( Messages.Value( 7294 ) ) )
				{
					MessageBox.Show( Messages.Value( 7372 ), Messages.Value( 4142 ) );
				}
				else
				{
					if( showMessageException )
					{
						MessageBox.Show( exception.Message, Messages.Value( 4142 ) );
					}
					else if( string.IsNullOrEmpty( strMessage ) )
					{
						MessageBox.Show( Messages.Value( 7494 ), Messages.Value( 4142 ) );
					}
					else
					{
						MessageBox.Show( Messages.Value( 7436 ) + strMessage, Messages.Value( 4142 ) );
					}
				}
				LogFile.LogExceptionToFile( exception );
			}
			catch( Exception ex2 )
			{
				MessageBox.Show( Messages.Value( 7494 ), Messages.Value( 4142 ) );
				LogFile.LogExceptionToFile( ex2, LogFileType.EXCEPTION );
			}
		}

		
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static string LogExceptionToFile( this Exception ex, LogFileType logType = LogFileType.EXCEPTION )
		{
			// Joins message, source, stack trace, target site and inner exception, with a
			// separator line before the last two; it returns the path of the file written.
			return LogFile.LogToFile( logType, ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace + ( Environment.NewLine + Messages.Value( 7550 ) ) + ex.TargetSite + ( Environment.NewLine + Messages.Value( 7550 ) ) + ex.InnerException, "" );
		}

		
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static void LogService( object[] retObj101, LogFileType logType = LogFileType.LOGSERVICE )
		{
			// Joins the ToString of each element with no separator; null or empty input logs a
			// fixed text instead.
			string text = "";
			if( retObj101 == null || retObj101.ToList<object>().Count <= 0 )
			{
				text = Messages.Value( 7564 );
			}
			else
			{
				text = retObj101.Aggregate( "", ( string current, object t ) => current + t.ToString() );
			}
			LogFile.LogToFile( logType, text, "" );
		}

		
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static string LogToFile( LogFileType logType, string logMessage, string pathLog = "" )
		{
			string text;
			if( string.IsNullOrEmpty( pathLog ) )
			{
				text = Application.StartupPath + Messages.Value( 4212 ) + DateTime.Today.ToString( Messages.Value( 7606 ) );
			}
			else
			{
				text = pathLog;
			}
			string extension = Messages.Value( 7626 );
			if( !Directory.Exists( text ) )
			{
				Directory.CreateDirectory( text );
			}
			// Example: if file 0 of this type is 6 MB and file 1 is 2 MB, the entry goes to file
			// 1; a missing file is used at once. Sizes are bytes divided by 1024 twice.
			int num = 0;
			string text2 = string.Concat( new object[] { text, Messages.Value( 4212 ), logType, Messages.Value( 7646 ), num, extension } );
			while( File.Exists( text2 ) && new FileInfo( text2 ).Length / 1024f / 1024f > 5f )
			{
				num++;
				text2 = string.Concat( new object[] { text, Messages.Value( 4212 ), logType, Messages.Value( 7646 ), num, extension } );
			}
			// Each entry is prefixed with the current time in a format from the string table.
			logMessage = DateTime.Now.ToString( Messages.Value( 7652 ) ) + Messages.Value( 7672 ) + logMessage;
			if( string.IsNullOrEmpty( text2 ) )
			{
				return "";
			}
			// The file is opened, written, flushed and closed on each call, so entries are
			// appended one at a time and no handle stays open.
			TextWriterTraceListener textWriterTraceListener = new TextWriterTraceListener( text2 );
			textWriterTraceListener.WriteLine( logMessage );
			textWriterTraceListener.Flush();
			textWriterTraceListener.Close();
			return text2;
		}
	}
}
