using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace Elegant.Auxilary
{
    /// <summary>
    /// Parses -name, --name and /name switches, each with an optional value after '=' or in the
    /// next argument. A switch with no value reads as "true". Names are case-insensitive because
    /// StringDictionary lowercases keys.
    /// </summary>
    public class CommandLineArguments
    {
        readonly StringDictionary _parameters;

        public CommandLineArguments(IEnumerable<string> args)
        {
            _parameters = new StringDictionary();

            // Splitting at most into three parts keeps any later '=' inside the value. For
            // example, "/a=b=c" gives "", "a" and "b=c".
            var spliter = new Regex(@"^-{1,2}|^/|=",
                RegexOptions.IgnoreCase | RegexOptions.Compiled);

            // Strips one optional leading and one optional trailing quote independently, so the
            // two quotes need not match.
            var remover = new Regex(@"^['""]?(.*?)['""]?$",
                RegexOptions.IgnoreCase | RegexOptions.Compiled);

            string parameter = null;
            string[] parts;


            // Valid parameters forms:
            // {-,/,--}param{ ,=}((",')value(",'))
            // Examples: 
            // -param1 value1 --param2 /param3="Test-:-work" 
            //   /param4=happy -param5 '--=nice=--'
            foreach (string txt in args)
            {
                // Look for new parameters (-,/ or --) and a
                // possible enclosed value (=)
                parts = spliter.Split(txt, 3);

                // One part means a bare value. Two parts mean a switch with no '='. Three parts
                // mean a switch with an inline value. A bare "x=y" also splits into three parts,
                // with "x" taken as the name.
                switch (parts.Length)
                {
                    // Found a value (for the last parameter 
                    // found (space separator))
                    case 1:
                        if (parameter != null)
                        {
                            // The first occurrence of a name wins, and later duplicates are
                            // dropped.
                            if (!_parameters.ContainsKey(parameter))
                            {
                                parts[0] =
                                    remover.Replace(parts[0], "$1");

                                _parameters.Add(parameter, parts[0]);
                            }
                            // The value is consumed, so another bare word after it is ignored.
                            parameter = null;
                        }
                        // else Error: no parameter waiting for a value (skipped)
                        break;

                    // Found just a parameter
                    case 2:
                        // The last parameter is still waiting. 
                        // With no value, set it to true.
                        if (parameter != null)
                        {
                            if (!_parameters.ContainsKey(parameter))
                                _parameters.Add(parameter, "true");
                        }
                        parameter = parts[1];
                        break;

                    // Parameter with enclosed value
                    case 3:
                        // The last parameter is still waiting. 
                        // With no value, set it to true.
                        if (parameter != null)
                        {
                            if (!_parameters.ContainsKey(parameter))
                                _parameters.Add(parameter, "true");
                        }

                        parameter = parts[1];

                        // Remove possible enclosing characters (",')
                        if (!_parameters.ContainsKey(parameter))
                        {
                            parts[2] = remover.Replace(parts[2], "$1");
                            _parameters.Add(parameter, parts[2]);
                        }

                        parameter = null;
                        break;
                }
            }
            // In case a parameter is still waiting
            if (parameter != null)
            {
                if (!_parameters.ContainsKey(parameter))
                    _parameters.Add(parameter, "true");
            }
        }

        public string this[string param]
        {
            get
            {
                // Unknown names return null, which callers test with IsNullOrEmpty.
                return (_parameters[param]);
            }
        }
    }
}
