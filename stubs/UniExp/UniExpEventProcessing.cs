// Stand-in for the maker's event-processing library: applies the variable commands of a server
// message to the shared variables and hands PerformAction# contents to the program.
using System.Collections.Generic;
using UniExpCommon;

namespace UniExpEventProcessing
{
    public class UniExpEventProcessing
    {
        public delegate void ExternalProcessingDel(string ActionContent);

        public UniExpNetwork netw;
        public Dictionary<string, string> GlobalVariables = new Dictionary<string, string>();
        public ExternalProcessingDel ExternalProcessing;

        /// <summary>
        /// "[domain][client]Cmd#Key:Value;Key:Value": SetVariable sets each pair, ResetVariable
        /// empties and RemoveVariable removes each named variable, PerformAction hands the content
        /// ("ActionCommand:…") to ExternalProcessing.
        /// </summary>
        public void CommandEventProcessing(string Message)
        {
            UniExpMessageContent Content = new UniExpMessageContent();
            Content.SeparateMessage(Message);
            if (Content.Command == "PerformAction")
            {
                if (ExternalProcessing != null) ExternalProcessing(Content.CommandContent);
                return;
            }
            foreach (string Item in Content.CommandContent.Split(';'))
            {
                int Colon = Item.IndexOf(':');
                string Key = (Colon < 0 ? Item : Item.Substring(0, Colon)).Trim();
                if (Key.Length == 0) continue;
                if (Content.Command == "SetVariable" && Colon >= 0)
                    GlobalVariables[Key] = Item.Substring(Colon + 1);
                else if (Content.Command == "ResetVariable")
                    GlobalVariables[Key] = "";
                else if (Content.Command == "RemoveVariable")
                    GlobalVariables.Remove(Key);
            }
        }
    }
}
