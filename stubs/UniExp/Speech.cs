// Stand-in for System.Speech, which Mono does not have. The synthesizer writes what it would say
// to the console. The recognizer takes its "heard" phrases from the lines appended to
// SpeechInput.txt in the working directory while it is recognizing, matches each line against the
// loaded grammar and raises SpeechRecognized with the grammar's semantic values; a line that
// matches nothing gives a result of confidence 0.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer
    {
        public void SpeakAsync(string TextToSpeak)
        {
            Console.WriteLine("[Speech] " + TextToSpeak);
        }
    }
}

namespace System.Speech.Recognition
{
    public enum RecognizeMode { Single, Multiple }

    /// <summary>
    /// A sequence of parts; each part is a phrase, an alternative (Choices), a semantic value or a
    /// semantic key.
    /// </summary>
    public class GrammarBuilder
    {
        internal List<GrammarBuilder> Parts = new List<GrammarBuilder>();

        public void Append(GrammarBuilder Part)
        {
            Parts.Add(Part);
        }


        /// <summary>
        /// Every way this part can consume the start of Text: the rest and the semantics taken.
        /// </summary>
        internal virtual IEnumerable<KeyValuePair<string, Dictionary<string, string>>> Match(string Text)
        {
            IEnumerable<KeyValuePair<string, Dictionary<string, string>>> Ways = new[] { new KeyValuePair<string, Dictionary<string, string>>(Text, new Dictionary<string, string>()) };
            foreach (GrammarBuilder Part in Parts)
            {
                Ways = Ways.SelectMany(Way => Part.Match(Way.Key).Select(Next =>
                    new KeyValuePair<string, Dictionary<string, string>>(Next.Key, Way.Value.Concat(Next.Value).ToDictionary(p => p.Key, p => p.Value))));
            }
            return Ways.ToList();
        }
    }

    public class Choices : GrammarBuilder
    {
        public Choices() { }

        public Choices(params GrammarBuilder[] Alternatives)
        {
            Add(Alternatives);
        }

        public void Add(params GrammarBuilder[] Alternatives)
        {
            Parts.AddRange(Alternatives);
        }

        internal override IEnumerable<KeyValuePair<string, Dictionary<string, string>>> Match(string Text)
        {
            return Parts.SelectMany(Alternative => Alternative.Match(Text)).ToList();
        }
    }

    public class SemanticResultValue : GrammarBuilder
    {
        private string Phrase;
        internal string Value;

        public SemanticResultValue(string Phrase, object Value)
        {
            this.Phrase = Phrase;
            // The value is kept only as its string, so a recognized key's Value is always a string
            // here, unlike System.Speech, which keeps the bool, int, float or string it was given.
            this.Value = Value.ToString();
        }

        internal override IEnumerable<KeyValuePair<string, Dictionary<string, string>>> Match(string Text)
        {
            if (Text.StartsWith(Phrase, StringComparison.Ordinal))
                yield return new KeyValuePair<string, Dictionary<string, string>>(Text.Substring(Phrase.Length), new Dictionary<string, string> { { "", Value } });
        }
    }

    public class SemanticResultKey : GrammarBuilder
    {
        private string Key;

        public SemanticResultKey(string Key, params GrammarBuilder[] Content)
        {
            this.Key = Key;
            Parts.AddRange(Content);
        }

        internal override IEnumerable<KeyValuePair<string, Dictionary<string, string>>> Match(string Text)
        {
            return base.Match(Text).Select(Way => new KeyValuePair<string, Dictionary<string, string>>(Way.Key,
                Way.Value.Select(p => new KeyValuePair<string, string>(p.Key == "" ? Key : p.Key, p.Value)).ToDictionary(p => p.Key, p => p.Value))).ToList();
        }
    }

    public class Grammar
    {
        public string Name;
        internal GrammarBuilder Builder;

        public Grammar(GrammarBuilder Builder)
        {
            this.Builder = Builder;
        }
    }

    public class SemanticValue
    {
        private Dictionary<string, SemanticValue> Children = new Dictionary<string, SemanticValue>();

        public object Value { get; private set; }

        internal SemanticValue(object Value, Dictionary<string, string> Keys)
        {
            this.Value = Value;
            foreach (KeyValuePair<string, string> Pair in Keys) Children[Pair.Key] = new SemanticValue(Pair.Value, new Dictionary<string, string>());
        }

        public bool ContainsKey(string Key) { return Children.ContainsKey(Key); }

        public SemanticValue this[string Key] { get { return Children[Key]; } }
    }

    public class RecognitionResult
    {
        public string Text { get; internal set; }
        public float Confidence { get; internal set; }
        public SemanticValue Semantics { get; internal set; }
    }

    public class SpeechRecognizedEventArgs : EventArgs
    {
        public RecognitionResult Result { get; internal set; }
    }

    public class SpeechRecognitionEngine
    {
        public static string InputFileName = "SpeechInput.txt";
        public event EventHandler<SpeechRecognizedEventArgs> SpeechRecognized;

        private List<Grammar> Grammars = new List<Grammar>();
        private Timer PollTimer;
        private long ReadPosition;
        private SynchronizationContext Context;

        public void LoadGrammarAsync(Grammar Grammar)
        {
            // The grammar is matched against from the next heard line on, and no
            // LoadGrammarCompleted is raised, unlike System.Speech, which loads it in the
            // background and reports the end through that event.
            Grammars.Add(Grammar);
        }

        public void SetInputToDefaultAudioDevice()
        {
        }

        /// <summary>
        /// Listens from now on: only lines appended after this call are heard.
        /// </summary>
        public void RecognizeAsync(RecognizeMode Mode)
        {
            // Mode is ignored: polling goes on until RecognizeAsyncStop even for
            // RecognizeMode.Single, which in System.Speech stops after one recognition.
            RecognizeAsyncStop();
            Context = SynchronizationContext.Current ?? new SynchronizationContext();
            ReadPosition = File.Exists(InputFileName) ? new FileInfo(InputFileName).Length : 0;
            PollTimer = new Timer(Poll, null, 200, 200);
        }

        public void RecognizeAsyncStop()
        {
            if (PollTimer != null) PollTimer.Dispose();
            PollTimer = null;
        }

        private void Poll(object State)
        {
            if (!File.Exists(InputFileName)) return;
            List<string> Heard = new List<string>();
            lock (this)
            {
                using (FileStream Stream = new FileStream(InputFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    if (Stream.Length <= ReadPosition) return;
                    Stream.Seek(ReadPosition, SeekOrigin.Begin);
                    string Text = new StreamReader(Stream).ReadToEnd();
                    int LastLineEnd = Text.LastIndexOf('\n');
                    if (LastLineEnd < 0) return; // wait for the end of the line
                    ReadPosition += System.Text.Encoding.UTF8.GetByteCount(Text.Substring(0, LastLineEnd + 1));
                    Heard.AddRange(Text.Substring(0, LastLineEnd).Split('\n').Select(Line => Line.Trim()).Where(Line => Line.Length > 0));
                }
            }
            foreach (string Line in Heard) Context.Post(_ => Recognize(Line), null);
        }

        private void Recognize(string Line)
        {
            string Spoken = string.Concat(Line.Where(c => !char.IsWhiteSpace(c)));
            RecognitionResult Result = new RecognitionResult { Text = Line, Confidence = 0, Semantics = new SemanticValue(null, new Dictionary<string, string>()) };
            foreach (Grammar Grammar in Grammars)
            {
                KeyValuePair<string, Dictionary<string, string>> Whole = Grammar.Builder.Match(Spoken).FirstOrDefault(Way => Way.Key.Length == 0);
                if (Whole.Value == null) continue;
                // A full match scores a fixed 1, unlike System.Speech, whose confidence is a
                // measured value between 0 and 1.
                Result.Confidence = 1;
                Result.Semantics = new SemanticValue(Line, Whole.Value);
                break;
            }
            // System.Speech raises SpeechRecognitionRejected for input that no grammar accepts;
            // this stub raises SpeechRecognized for it as well.
            if (SpeechRecognized != null) SpeechRecognized(this, new SpeechRecognizedEventArgs { Result = Result });
        }
    }
}
