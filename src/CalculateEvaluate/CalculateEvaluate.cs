/*
 * Compiles a text formula into a C# method and runs it. BuildClass rewrites the formula: in
 * boolean mode it upper-cases names, turns AND/OR/=/<> into C# operators and turns quoted text
 * into numbers or string literals. It also prefixes System.Math member names, then uses CodeDOM to
 * write source for an Evaluator (bool) or Calculator (double) class whose one method takes the
 * bracketed names as parameters. CompileAssembly compiles that source to a DLL in a temp folder
 * and keeps its bytes. RunCode loads the DLL, finds the method by reflection, invokes it and
 * caches it, so RunMethod can call it again without recompiling. BuildClass must come first, and
 * each call to it clears the cache so the next RunMethod compiles afresh.
 */
using System;
using System.CodeDom.Compiler;
using System.CodeDom;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.CSharp;

namespace CalculateEvaluate
{
    public class CalculateEvaluate
    {
        /// <summary>
        /// Instance of the generated class; RunCode sets it together with MethodInfo, and RunMethod
        /// invokes the cached method on it.
        /// </summary>
        private object AssemblyInstance;

        /// <summary>
        /// Set by BuildClass; picks Calculator/Calculate returning double when true and
        /// Evaluator/Evaluate returning bool when false, both when generating and when RunCode
        /// searches for the method.
        /// </summary>
        private bool IsCalculated;
        /// <summary>
        /// Matches one whitespace character; each one becomes a single space, so a tab or newline
        /// before AND still yields the " AND " that the later replacement needs.
        /// </summary>
        private static readonly Regex Whitespace = new Regex(@"\s");
        /// <summary>
        /// Result of the last CompileAssembly; RunMethod hands it to RunCode.
        /// </summary>
        private CompilerResults CompiledResult;
        /// <summary>
        /// Null means the method for the current expression has not been loaded yet, which is what
        /// makes RunMethod compile and load on its next call.
        /// </summary>
        private MethodInfo MethodInfo;
        /// <summary>
        /// Copy of the compiled DLL; null means nothing has been compiled since the last
        /// BuildClass. RunCode writes it back to disk if the DLL file is gone.
        /// </summary>
        private byte[] DllBytes;
        private string TemporaryDirectory;
        /// <summary>
        /// Maps an upper-cased System.Math member name to its real spelling, e.g. "SQRT" to "Sqrt"
        /// and "PI" to "PI", so formula words can be matched in any case.
        /// </summary>
        private Hashtable MathClassMemberLookup = new Hashtable();
        private StringBuilder SourceText = new StringBuilder();
        /// <summary>
        /// Bracketed names in first-seen order with any leading '@' removed; this is the parameter
        /// order of the generated method, so argument arrays must follow it.
        /// </summary>
        public List<string> Parameters { get; } = new List<string>();

        /// <summary>
        /// The Math lookup is filled once per instance, because every BuildClass call relies on it.
        /// </summary>
        public CalculateEvaluate()
        {
            TemporaryDirectory = Path.Combine(Path.GetTempPath(), "TempDll");
            GetMathMemberNames();
        }

        public void BuildClass(string expression, bool isCalculated)
        {
            IsCalculated = isCalculated;
            MethodInfo = null;
            DllBytes = null;
            // Clearing here keeps names from an earlier expression out of the new parameter list.
            Parameters.Clear();

            // massage boolean expression into form required by Warning Limits to do the evaluation
            if (isCalculated == false)
            {
                // names are upper-cased; string literals keep their case, and true and false stay C# keywords
                expression = Regex.Replace(expression, @"([|'])[^|']*[|']|\w+", m => m.Groups[1].Success ? m.Value
                    : Regex.IsMatch(m.Value, "^(true|false)$", RegexOptions.IgnoreCase) ? m.Value.ToLower() : m.Value.ToUpper());
                // The >= and <= pairs are hidden as >> and << so the later "=" to "==" step cannot
                // split them, and are restored at the end. Example: "[A] >= 5 and [B] = |x|"
                // becomes "[A] >= 5 && [B] == 'x'".
                expression = Whitespace.Replace(expression.Replace("|", "'")
                    .Replace(">=", ">>").Replace("<=", "<<"), " ")
                    .Replace(" AND ", " && ")
                    .Replace(" OR ", " || ")
                    .Replace("=", "==")
                    .Replace("<>", "!=")
                    .Replace("<<", "<=")
                    .Replace(">>", ">=")
                    ;

                // replace string literals with doublequoted newStr
                int startSingleqt = -1;
                // True when the '[' seen most recently is followed by '@', which marks the quoted
                // value after it as a string comparison.
                bool stringParam = false;
                for (int i = 0; i < expression.Length; i++)
                {
                    if (expression[i] == '[')
                    {
                        stringParam = expression[i + 1] == '@';
                    }
                    if (expression[i] == '\'')
                    {
                        // A quote seen while an opening one is pending closes the literal that
                        // starts at startSingleqt.
                        if (startSingleqt > -1)
                        {
                            string origStr = expression.Substring(startSingleqt, i - startSingleqt + 1);
                            string newStr = expression.Substring(startSingleqt + 1, i - startSingleqt - 1);
                            if (stringParam)
                            {
                                // Against a string parameter the text always becomes a C# string
                                // literal, even if it looks numeric: "[@S] == '5'" becomes "[@S]
                                // == \"5\"".
                                newStr = origStr.Replace('\'', '\"');
                            }
                            else
                            {
                                float y;
                                // Otherwise text that parses as a float loses its quotes and
                                // becomes a number ("'5'" becomes "5"), while other text becomes a
                                // double-quoted string.
                                if (!float.TryParse(newStr, out y))
                                {
                                    newStr = origStr.Replace('\'', '\"');
                                }
                            }
                            // Replace changes every copy of the same quoted text at once, not just
                            // this one.
                            expression = expression.Replace(origStr, newStr);
                            startSingleqt = -1;
                            // The replacement shifted the indices, so the scan restarts from the
                            // front. It ends because each handled pair no longer contains single
                            // quotes.
                            i = 0;
                        }
                        else
                        {
                            startSingleqt = i;
                        }
                    }
                }
            }

            // determine what other evaluation is needed, to be performed on the string
            // 1) replace ' with "
            // 2) add Math. to member names, as required
            expression = RefineEvaluationString(expression);

            // A fresh builder so source from an earlier BuildClass call is not carried over.
            SourceText = new StringBuilder();
            StringWriter sw = new StringWriter(SourceText);
            CSharpCodeProvider codeProvider = new CSharpCodeProvider();
            // The generator writes through sw, so the generated text accumulates in SourceText.
            ICodeGenerator gen = codeProvider.CreateGenerator(sw);
            CodeGeneratorOptions opts = new CodeGeneratorOptions();

            // Declare a new namespace called ExpressionEvaluator
            CodeNamespace myNamespace = new CodeNamespace("ExpressionEvaluator");

            // Add references to namespaces as required
            myNamespace.Imports.Add(new CodeNamespaceImport("System"));
            // This import matches System.Windows.Forms.dll, which CreateCompilerParameters adds to
            // the references.
            myNamespace.Imports.Add(new CodeNamespaceImport("System.Windows.Forms"));

            // create the class
            CodeTypeDeclaration workerClass = new CodeTypeDeclaration();
            workerClass.IsClass = true;
            // This name must match the full type name that RunCode passes to CreateInstance.
            workerClass.Name = isCalculated ? "Calculator" : "Evaluator";
            workerClass.Attributes = MemberAttributes.Public;

            // Create a backing field to store the answer
            if (isCalculated)
            {
                // The field type matches the method's return type: double for Calculate, bool for
                // Evaluate.
                workerClass.Members.Add(FieldVariable("answer", typeof(Double), MemberAttributes.Private)); //declare variable
            }
            else
            {
                workerClass.Members.Add(FieldVariable("answer", typeof(bool), MemberAttributes.Private)); //declare variable
            }

            // Add a constructor
            CodeConstructor defaultConstructor = new CodeConstructor();
            defaultConstructor.Attributes = MemberAttributes.Public;
            defaultConstructor.Comments.Add(new CodeCommentStatement("Default Constructor for class", true));
            defaultConstructor.Statements.Add(new CodeSnippetStatement("//TODO: implement default constructor"));
            workerClass.Members.Add(defaultConstructor);

            // Add the property. This will provide access to the answer
            if (isCalculated)
            {
                // The generated method assigns through this property, so it needs both get and
                // set.
                workerClass.Members.Add(MakeProperty("Answer", "answer", typeof(Double)));
            }
            else
            {
                workerClass.Members.Add(MakeProperty("Answer", "answer", typeof(bool)));
            }

            // Add a method to the class
            CodeMemberMethod myMethod = new CodeMemberMethod();
            if (isCalculated)
            {
                myMethod.Name = "Calculate"; //name of the method
                myMethod.ReturnType = new CodeTypeReference(typeof(Double)); // return type
                myMethod.Comments.Add(new CodeCommentStatement("Calculate an expression", true));
                myMethod.Attributes = MemberAttributes.Public; //and access modifier
                // add all the parameters used
                myMethod.Parameters.AddRange(GetParametersFromBracketedItems(expression));

                // Removing the brackets turns "[A] + [B]" into "A + B", which refers to the
                // generated parameters A and B.
                myMethod.Statements.Add(new CodeAssignStatement( // send the result to the field 'answer'
                    new CodeSnippetExpression("Answer"), // that will be generated for us to use
                     new CodeSnippetExpression(Regex.Replace(expression, @"[\[\]]", "")))); // parse expression text for use in code syntax

                myMethod.Statements.Add(new CodeMethodReturnStatement(
                    new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "Answer"))); // return the answer

                workerClass.Members.Add(myMethod);
            }
            else
            {
                myMethod.Name = "Evaluate"; //name of the method
                myMethod.ReturnType = new CodeTypeReference(typeof(bool)); // return type
                myMethod.Comments.Add(new CodeCommentStatement("Evaluate an expression", true));
                myMethod.Attributes = MemberAttributes.Public; //and access modifier
                // add all the parameters used
                myMethod.Parameters.AddRange(GetParametersFromBracketedItems(expression));

                // The '@' markers are removed only after the parameter list is read, because
                // GetParametersFromBracketedItems needs them to type a parameter as string.
                expression = expression.Replace("@", "");

                // The rewritten expression text becomes the condition of an if/else that sets
                // Answer to true or false.
                myMethod.Statements.Add(new CodeConditionStatement(
                    new CodeVariableReferenceExpression(Regex.Replace(expression, @"[\[\]]", "")), // parse expression text for use in code syntax
                    new CodeStatement[] { new CodeSnippetStatement("this.Answer = true;") },
                    new CodeStatement[] { new CodeSnippetStatement("this.Answer = false;") }));

                myMethod.Statements.Add(new CodeMethodReturnStatement(
                    new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "Answer"))); // return the answer

                workerClass.Members.Add(myMethod);
            }
            // Add the class to the namespace
            myNamespace.Types.Add(workerClass);

            // Generate the source code for the namespace
            gen.GenerateCodeFromNamespace(myNamespace, sw, opts);

            // Flushing and closing ensures all generated text has reached SourceText before
            // CompileAssembly reads it.
            sw.Flush();
            sw.Close();
        }

        public CompilerResults CompileAssembly()
        {
            // The result is stored for RunMethod; compile errors surface as the exception thrown
            // by CompileCode.
            return CompiledResult = CompileCode(CreateCompiler(), CreateCompilerParameters(), SourceText.ToString());
        }

        public void RunCode(CompilerResults results, object[] parameters)
        {
            // This is the same path CompileCode read the DLL from, taken from the temp
            // collection's base path.
            string dllFile = results.TempFiles.BasePath + ".dll";

            // If the DLL was deleted after compiling, it is recreated from the bytes kept in
            // DllBytes, so the assembly below can still be loaded.
            if (!File.Exists(dllFile))
            {
                using (FileStream dllStream = new FileStream(dllFile, FileMode.Create))
                {
                    dllStream.Write(DllBytes, 0, DllBytes.Length);
                }
            }

            Assembly assemble = results.CompiledAssembly;
            try
            {
                if (assemble != null)
                {
                    // The instance is created once and reused for every later RunMethod call.
                    object instance = assemble.CreateInstance(IsCalculated ? "ExpressionEvaluator.Calculator" : "ExpressionEvaluator.Evaluator");

                    //This will use reflection to run the method and attempt to catch any exceptions thrown back.
                    foreach (Type type in assemble.GetModules(false)[0].GetTypes())
                    {
                        // Every public method of every type is checked; the one named Calculate or
                        // Evaluate is cached with the instance and invoked once. Its return value
                        // is dropped here, and RunMethod invokes it again to get the result.
                        foreach (MethodInfo method in type.GetMethods())
                        {
                            // IsCalculated is the flag that tells which method to invoke, 'Calculate' or 'Evaluate' 
                            if (IsCalculated)
                            {
                                if (method.Name == "Calculate")
                                {
                                    MethodInfo = method;
                                    AssemblyInstance = instance;
                                    method.Invoke(instance, parameters);
                                }
                            }
                            else
                            {
                                if (method.Name == "Evaluate")
                                {
                                    MethodInfo = method;
                                    AssemblyInstance = instance;
                                    method.Invoke(instance, parameters);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception dynamicCodeEx)
            {
                // The original exception is kept as the inner exception; for a failure inside the
                // invoked method, that is where reflection puts the method's own exception.
                throw new Exception(dynamicCodeEx.Message, dynamicCodeEx);
            }
        }

        /// <summary>
        /// Returns the boxed double or bool from the generated method. Right after BuildClass, the
        /// first call compiles if needed and loads through RunCode, so the method runs twice: once
        /// inside RunCode and once below.
        /// </summary>
        public object RunMethod(object[] parameters)
        {
            if (MethodInfo == null)
            {
                if (DllBytes == null)
                {
                    this.CompileAssembly();
                }
                this.RunCode(this.CompiledResult, parameters);
            }

            //This method can now be used to run this method numerous times without recompiling the code!
            //This will use reflection to run the method and attempt to catch any exceptions thrown back.
            try
            {
                // Arguments must match Parameters in count and order, with a double for each plain
                // name and a string for each '@' name.
                return MethodInfo.Invoke(AssemblyInstance, parameters);
            }
            catch (Exception dynamicCodeEx)
            {
                throw new Exception(dynamicCodeEx.Message, dynamicCodeEx);
            }
        }

        #region Request Generation, Compilation, and Instantiating Methods
        private CompilerResults CompileCode(ICodeCompiler compiler, CompilerParameters parameters, string source)
        {
            CompilerResults results = compiler.CompileAssemblyFromSource(parameters, source);
            // All errors are joined as "line:text" entries, one per line, into a single exception
            // message.
            if (results.Errors.HasErrors)
            {
                string errors = "";
                foreach (CompilerError er in results.Errors)
                {
                    errors += er.Line + ":" + er.ErrorText + "\n";
                }
                throw new Exception("Error compiling code: " + errors);
            }
            else
            {
                // The whole DLL is read into DllBytes so RunCode can rebuild the file later; a
                // null DllBytes is what tells RunMethod to compile again.
                FileStream dllFileStream = File.Open(results.TempFiles.BasePath + ".dll", FileMode.Open);
                DllBytes = new byte[(int)dllFileStream.Length];
                dllFileStream.Read(DllBytes, 0, (int)dllFileStream.Length);
                dllFileStream.Close();
                return results;
            }
        }

        /// <summary>
        /// Each call makes a new compiler from a new CSharpCodeProvider.
        /// </summary>
        private ICodeCompiler CreateCompiler()
        {
            CSharpCodeProvider provider = new CSharpCodeProvider();

            return provider.CreateCompiler();
        }

        /// <summary>
        /// CreateDirectory does nothing if the folder already exists. Temp files go in that folder,
        /// so the ".dll" path built in CompileCode and RunCode lies there. GenerateInMemory is
        /// false, so a DLL file is written for CompileCode to read.
        /// </summary>
        private CompilerParameters CreateCompilerParameters()
        {
            // create the required files, if they dont exist
            Directory.CreateDirectory(TemporaryDirectory);

            CompilerParameters parameters = new CompilerParameters()
            {
                CompilerOptions = "/target:library /optimize",
                GenerateExecutable = false,
                GenerateInMemory = false,
                IncludeDebugInformation = false,
                TempFiles = new TempFileCollection(TemporaryDirectory),
            };
            // Provide detail about which framework references are required for dynamic' code to compile
            parameters.ReferencedAssemblies.AddRange(new string[] { "mscorlib.dll", "System.dll", "System.Windows.Forms.dll" });

            return parameters;
        }
        #endregion
        #region CodeDom Creation Methods

        /// <summary>
        /// Builds a field declaration of the given type, name and access level.
        /// </summary>
        private CodeMemberField FieldVariable(string fieldName, Type type, MemberAttributes accessLevel)
        {
            CodeMemberField fieldVar = new CodeMemberField(type, fieldName);
            fieldVar.Attributes = accessLevel;

            return fieldVar;
        }

        /// <summary>
        /// Finds the type named Math in the module that holds System.Math and records every public
        /// member name. Overloads such as the many Abs methods overwrite one key with the same
        /// value.
        /// </summary>
        private void GetMathMemberNames()
        {
            Assembly assemble = Assembly.GetAssembly(typeof(System.Math));
            try
            {
                if (assemble != null)
                {
                    foreach (Type type in assemble.GetModules(false)[0].GetTypes())
                    {
                        if (type.Name == "Math")
                        {
                            foreach (MemberInfo mi in type.GetMembers())
                            {
                                // Keys are upper-cased so that formula words in any case, such as
                                // "sqrt" or "SQRT", find the real spelling.
                                MathClassMemberLookup[mi.Name.ToUpper()] = mi.Name;
                            }
                        }
                    }
                }
            }
            catch (Exception dynamicCodeEx)
            {
                throw new Exception(dynamicCodeEx.Message, dynamicCodeEx);
            }
            
        }

        private CodeParameterDeclarationExpressionCollection GetParametersFromBracketedItems(string expression)
        {
            CodeParameterDeclarationExpressionCollection methodParameters = new CodeParameterDeclarationExpressionCollection();
            List<string> allMatches = new List<string>();
            string param = string.Empty;
            foreach (Match match in Regex.Matches(expression, @"\[[^[\]]+\]"))
            {
                // Repeats of the same bracket text are skipped, so "[A]" appearing twice gives one
                // parameter.
                if (!allMatches.Contains(match.Value))
                {
                    // Strip off the beginning and ending '[' or ']' characters, if they are present,
                    //  and after some changes place the following value in another list the program will use.
                    param = Regex.Replace(match.Value, "(^\\[*|\\]*$)", "");
                    bool isstring = false;
                    // The match pattern needs at least one character between the brackets, so
                    // param[0] always exists.
                    if (param[0] == '@')
                    {
                        isstring = true;
                        param = param.Substring(1);
                    }
                    // Only add the new bracketed parameter (removed leading/trailing '[' and ']') if unique.
                    if (!Parameters.Contains(param))
                    {
                        Parameters.Add(param);
                    }
                    allMatches.Add(match.Value);
                    if (isstring)
                    {
                        methodParameters.Add(new CodeParameterDeclarationExpression(typeof(string), param));
                    }
                    else
                    {
                        methodParameters.Add(new CodeParameterDeclarationExpression(typeof(double), param));
                    }
                }
            }

            return methodParameters;
        }
        /// <summary>
        /// Generates a public property whose getter returns the named backing field and whose
        /// setter assigns the incoming value to it.
        /// </summary>
        private CodeMemberProperty MakeProperty(string propertyName, string backingFieldName, Type type)
        {
            CodeMemberProperty property = new CodeMemberProperty();
            // define its properties
            property.Name = propertyName;
            property.Attributes = MemberAttributes.Public;
            property.Type = new CodeTypeReference(type);
            property.HasGet = true;
            property.HasSet = true;
            // commentataor
            property.Comments.Add(new CodeCommentStatement(String.Format("The {0} property is the returned result", propertyName)));
            // read-only statement
            property.GetStatements.Add(new CodeMethodReturnStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), backingFieldName)));
            // write-only statement
            property.SetStatements.Add(new CodeAssignStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), backingFieldName),
                new CodePropertySetValueReferenceExpression()));

            return property;
        }

        /// <summary>
        /// Prefixes every word that names a System.Math member with "Math." and its real spelling,
        /// so "SQRT([X])" becomes "Math.Sqrt([X])". Single quotes are swapped for a placeholder
        /// during the pass and restored at the end.
        /// </summary>
        private string RefineEvaluationString(string expression)
        {
            // temporarily eliminate the single quotes form teh string, so that the math class variables dont get replaced
            expression = expression.Replace("'", "Z_B_X");

            // determine what other evaluation is needed, to be performed on the string
            // 2) add Math. to member names, as required
            ArrayList tested = new ArrayList();
            // The matches come from the text as it was before any replacement, so inserted "Math."
            // text is not scanned again.
            foreach (Match match in new Regex(@"[a-zA-Z_]+").Matches(expression))
            {
                bool isMatch = (MathClassMemberLookup[match.Value.ToUpper()] != null);
                // A word already handled is skipped. Without this, a second "Sqrt" match would run
                // the replacement again over "Math.Sqrt", producing "Math.Math.Sqrt".
                if (!tested.Contains(match.Value) & isMatch)
                {
                    // \b limits the change to whole words, so a name that merely contains a Math
                    // member name is left alone.
                    expression = Regex.Replace(expression, @"\b" + match.Value + @"\b", "Math." + MathClassMemberLookup[match.Value.ToUpper()].ToString());
                }
                tested.Add(match.Value);
            }

            // The placeholder goes back to a single quote so literals keep their delimiters.
            return expression.Replace("Z_B_X", "'");
        }
        #endregion
    }
}
