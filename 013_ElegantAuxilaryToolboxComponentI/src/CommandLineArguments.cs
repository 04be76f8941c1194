using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace Elegant.Auxilary.ToolboxComponentInstaller
{
    // ---------------------------------------------------- Class CommandLineArguments
    public class CommandLineArguments
    {
        /// <summary>
        /// Keys are case-insensitive, so "-install" and "-Install" address the same entry.
        /// </summary>
        private StringDictionary Parameters;

        public CommandLineArguments( string[] Args )
        {
            Parameters = new StringDictionary();
            // Splits off one leading "-", "--" or "/" and the first "=", so a token yields 1 part
            // (bare value), 2 parts (switch name) or 3 parts (switch=value).
            Regex Spliter = new Regex(@"^-{1,2}|^/|=", RegexOptions.IgnoreCase|RegexOptions.Compiled);

            // Strips at most one quote character from each end, so "'abc'" becomes abc and a lone
            // quote on one side is also dropped.
            Regex Remover = new Regex(@"^['""]?(.*?)['""]?$", RegexOptions.IgnoreCase|RegexOptions.Compiled);

            string Parameter = null;
            string[] Parts;

            // Valid parameters forms:
            // {-,/,--}param{ ,=,:}((",')value(",'))
            // Examples: 
            // -param1 value1 --param2 /param3:"Test-:-work" 
            //   /param4=happy -param5 '--=nice=--'
            foreach(string Txt in Args)
            {
                // Look for new parameters (-,/ or --) and a
                // possible empty string which would end the 
                // last entered name-value pair.
                Parts = Spliter.Split(Txt,3);

                switch(Parts.Length){
                    // Found a value (for the last parameter 
                    // found (space separator))
                    case 1:
                    // A bare value with no pending switch is silently discarded.
                    if(Parameter != null)
                    {
                        // The first occurrence of a switch wins; later duplicates are ignored but
                        // still consume their value.
                        if(!Parameters.ContainsKey(Parameter))
                        {
                            Parts[0] =
                                Remover.Replace(Parts[0], "$1");

                            Parameters.Add(Parameter, Parts[0]);
                        }
                        Parameter=null;
                    }
                    // else Error: no parameter waiting for a value (skipped)
                    break;

                    // Found just a parameter
                    case 2:
                    // The last parameter is still waiting. 
                    // With no value, set it to true.
                    if(Parameter!=null)
                    {
                        // A switch followed directly by another switch becomes a flag with the
                        // value "true".
                        if(!Parameters.ContainsKey(Parameter)) 
                            Parameters.Add(Parameter, "true");
                    }
                    Parameter=Parts[1];
                    break;

                    // Parameter with enclosed value
                    case 3:
                    // The last parameter is still waiting. 
                    // With no value, set it to true.
                    if(Parameter != null)
                    {
                        if(!Parameters.ContainsKey(Parameter)) 
                            Parameters.Add(Parameter, "true");
                    }

                    // With at most 3 parts, "/a=b=c" gives name "a" and value "b=c", since only
                    // the first "=" splits.
                    Parameter = Parts[1];

                    // Remove possible enclosing characters
                    // (",')
                    if(!Parameters.ContainsKey(Parameter))
                    {
                        Parts[2] = Remover.Replace(Parts[2], "$1");
                        Parameters.Add(Parameter, Parts[2]);
                    }

                    Parameter=null;
                    break;
                }
            }
            // In case a parameter is still waiting
            if(Parameter != null)
            {
                // A trailing switch with no value becomes a flag, e.g. "-Silent" as the last token
                // yields "true".
                if(!Parameters.ContainsKey(Parameter)) 
                    Parameters.Add(Parameter, "true");
            }
        }

        // Retrieve a parameter value if it exists 
        // (C# indexer property)
        public string this [string Param]
        {
            get
            {
                // Returns null for any switch that was never given, which callers use as "not
                // specified".
                return(Parameters[Param]);
            }
        }
    }
}
