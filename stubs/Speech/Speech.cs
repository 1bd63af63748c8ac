// Google Cloud Speech (音声認識サービス) とマイクの代役。
// 聞き取った内容として、環境変数 VOICE_HEARD が指すテキストファイルの次の１行を返す。
using System;
using System.Collections.Generic;
using System.IO;

namespace Google.Cloud.Speech.V1 {
	public class RecognitionConfig {
		public string LanguageCode { get; set; }
		public int SampleRateHertz { get; set; }
	}

	public class RecognitionAudio {
		public byte[] Content { get; private set; }
		public static RecognitionAudio FromBytes( byte[] b ) {
			return new RecognitionAudio() { Content = b };
		}
	}

	public class SpeechRecognitionAlternative {
		public string Transcript { get; set; }
	}

	public class SpeechRecognitionResult {
		public List<SpeechRecognitionAlternative> Alternatives { get; } = new List<SpeechRecognitionAlternative>();
	}

	public class RecognizeResponse {
		public List<SpeechRecognitionResult> Results { get; } = new List<SpeechRecognitionResult>();
	}

	public class SpeechClient {
		private static int next = 0;	// 次に返す行

		public static SpeechClient Create() {
			return new SpeechClient();
		}

		/// <summary>
		/// Unlike the Google client, which sends the audio to the speech service, this ignores
		/// config and audio and calls no service.
		/// </summary>
		public RecognizeResponse Recognize( RecognitionConfig config, RecognitionAudio audio ) {
			var res = new RecognizeResponse();
			string fn = Environment.GetEnvironmentVariable( "VOICE_HEARD" );
			if( fn == null || !File.Exists( fn ) ) {
				return res;
			}
			string[] lines = File.ReadAllLines( fn );
			if( next < lines.Length ) {
				var r = new SpeechRecognitionResult();
				r.Alternatives.Add( new SpeechRecognitionAlternative() { Transcript = lines[next++] } );
				res.Results.Add( r );
			}
			return res;
		}
	}
}
