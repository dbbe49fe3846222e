/*
 * SpelHost: the start program, standing in for the native host application. It creates the class
 * named on its command line as the host's CreateObject would (by [ProgId], else by full name),
 * calls each member named after it on that one object (a static class's on the class), with its
 * arguments converted to the parameter types, and prints what each call returns.
 * --plant FILE first opens that plant file as the data pile the host hands to what asks for one.
 * As the host does, it starts the managed side with SPELStarter.Starter's Initialize and ends it
 * with UnInstall. An argument @engine passes the 2D engine stand-in's application object (one a run);
 * @api passes it once the engine has started its .NET API (028's RADNetIFace), as the engine does
 * before it loads add-ins.
 * A class whose constructor takes arguments is named with them: Class=arg,arg...
 * --drawing ID (after --plant) first starts the drawing side as the host does (StartDrawing) and
 * opens drawing ID, created first when it has no file; @manager passes (or, in a class's place,
 * names) the drawing manager. A further class named (a name with a dot, or @...) takes the calls
 * after it; @last passes the last result that wasn't nothing, @nothing passes nothing (a command's
 * Initialize without the engine's command object, as the engine's command control can't be had here).
 * Usage: mono SpelHost.exe [--plant FILE] [--drawing ID] <ProgId-or-class[=arg,arg...]> [Member[=arg,arg...]]... [<class> [Member...]...]...
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace SpelHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length > 1 && args[0] == "--plant")
            {
                Valnovex.BELTEVIK.StandIn.Plant.Open(args[1]);
                args = args.Skip(2).ToArray();
            }
            string drawing = null;
            if (args.Length > 1 && args[0] == "--drawing")
            {
                drawing = args[1];
                args = args.Skip(2).ToArray();
            }
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: SpelHost.exe [--plant FILE] [--drawing ID] <ProgId-or-class> [Member[=arg,arg...]]...");
                return 2;
            }
            ComRuntime.Register();
            var starter = new SPELStarter.Starter();
            try
            {
                starter.Initialize();
                if (drawing != null) OpenDrawing(drawing);
                for (int first = 0, next; first < args.Length; first = next)
                {
                    for (next = first + 1; next < args.Length && !NamesObject(args[next]); next++) { }
                    Run(args[first], args.Skip(first + 1).Take(next - first - 1).ToArray(), Console.Out);
                }
                return 0;
            }
            catch (Exception e)
            {
                Exception shown = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Console.Error.WriteLine(shown.GetType().FullName + ": " + shown.Message);
                return 1;
            }
            finally
            {
                if (s_oNetApi != null) s_oNetApi.ReleaseNetAPI();
                starter.UnInstall();
            }
        }

        /// <summary>
        /// The host's start of the drawing side on the engine's application (its .NET API started): the engine
        /// loads and initializes the add-ins through its .NET loader, the host hands its application manager the
        /// engine it loaded, takes the drawing manager from
        /// its COM factory and tells the application manager that the plant is connected. Gives the manager.
        /// </summary>
        public static object StartDrawing(object engineApplication)
        {
            object document = null;
            foreach (string addIn in new[] { "Valnovex.Spel.Addins.SpelAddin", "Valnovex.Spel.Addins.CgfAddin" })
            {
                var loader = new RADNetLoader413.RadAddInLoader();
                if (!loader.InitializeAssembly("Spel", addIn)) throw new TypeLoadException(addIn);
                loader.Install(ref engineApplication, ref document);
                loader.InitializeApplication(ref engineApplication);
            }
            s_oManager = new SpelComFactory.ComFactory().GetCgfManager();
            string parameter = string.Empty;
            Valnovex.Spel.ApplicationManager.Factory.GetAppMgr().SendMessage("PlantReconnected", ref parameter);
            InteropSPELAppMgrInf.AppMgrClass.Engine = ((Valnovex.RAD2D.Interop.RAD2D.StandIns.EngineApplication)engineApplication).RADApplication;
            return s_oManager;
        }

        /// <summary>Starts the drawing side on the engine and opens the drawing, created first when it has no file; a drawing the plant lacks is an error.</summary>
        private static void OpenDrawing(string id)
        {
            Valnovex.BELTEVIK.ISPItem item = Valnovex.Spel.ApplicationManager.Factory.GetBOCommon().RetrieveItem("Document", id)?.wrappedISPItem;
            if (item == null) throw new ArgumentException("Plant " + Valnovex.BELTEVIK.StandIn.Plant.DataPile.Name + " has no drawing " + id + ".");
            var manager = (SpelCgfInterfaces.ICgfManager)StartDrawing(Convert("@api", typeof(object)));
            object file = item.Attributes["SP_DocStorage"].Value;
            if (file == null || file is DBNull)
            {
                if (!manager.Create(item)) throw new InvalidOperationException("Drawing " + id + " was not created");
                manager.Close(true);
            }
            Console.WriteLine("Open -> " + manager.Open(id, true));
        }

        /// <summary>Whether a command-line argument names an object (a class has a dot in its name, members have none) rather than a call.</summary>
        private static bool NamesObject(string argument)
        {
            int equals = argument.IndexOf('=');
            string name = equals < 0 ? argument : argument.Substring(0, equals);
            return name.StartsWith("@") || name.Contains(".");
        }

        /// <summary>Creates the class and calls the members in order; returns the object.</summary>
        public static object Run(string className, string[] calls, System.IO.TextWriter output)
        {
            int withArguments = className.IndexOf('=');
            string[] constructorArguments = withArguments < 0 ? new string[0] : className.Substring(withArguments + 1).Split(',');
            if (withArguments >= 0) className = className.Substring(0, withArguments);
            Type type = className.StartsWith("@") ? null : FindType(className);
            object target = null;
            if (className.StartsWith("@"))
                target = Convert(className, typeof(object));
            else if (type == null)
                target = Microsoft.VisualBasic.Interaction.CreateObject(className);
            else if (type.IsImport && ComRuntime.FindClass(type.GUID) == null)
                // Mono aborts when CoCreateInstance fails under reflection: report it as COM would.
                throw new System.Runtime.InteropServices.COMException("Class not registered: " + className, unchecked((int)0x80040154));
            else if (!(type.IsAbstract && type.IsSealed))
            {
                ConstructorInfo constructor = type.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == constructorArguments.Length
                    && c.GetParameters().All(p => Convertible(p.ParameterType)));
                if (constructor == null) throw new MissingMethodException(type.FullName, ".ctor");
                target = constructor.Invoke(constructor.GetParameters().Select((p, i) => Convert(constructorArguments[i], p.ParameterType)).ToArray());
            }
            if (target != null) type = target.GetType();
            foreach (string call in calls)
            {
                int equals = call.IndexOf('=');
                string name = equals < 0 ? call : call.Substring(0, equals);
                string[] arguments = equals < 0 ? new string[0] : call.Substring(equals + 1).Split(',');
                object result = Call(type, target, name, arguments);
                if (result != null) s_oLast = result;
                output.WriteLine(name + " -> " + Show(result));
            }
            return target;
        }

        /// <summary>A class of the program by [ProgId] or full name, as CreateObject finds it.</summary>
        public static Type FindType(string name)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in System.IO.Directory.GetFiles(folder, "*.dll"))
            {
                try { Assembly.LoadFrom(file); }
                catch (Exception) { }
            }
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                Type found = types.FirstOrDefault(t => t.GetCustomAttributes(typeof(System.Runtime.InteropServices.ProgIdAttribute), false)
                    .Cast<System.Runtime.InteropServices.ProgIdAttribute>().Any(p => string.Equals(p.Value, name, StringComparison.OrdinalIgnoreCase)))
                    ?? types.FirstOrDefault(t => t.FullName == name);
                if (found != null) return found;
            }
            return null;
        }

        private static object Call(Type type, object target, string name, string[] arguments)
        {
            BindingFlags flags = BindingFlags.Public | BindingFlags.IgnoreCase | (target == null ? BindingFlags.Static : BindingFlags.Instance | BindingFlags.Static);
            PropertyInfo property = type.GetProperties(flags).FirstOrDefault(p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase) && p.GetIndexParameters().Length == 0);
            if (property != null)
            {
                if (arguments.Length == 0) return property.GetValue(target, null);
                property.SetValue(target, Convert(arguments[0], property.PropertyType), null);
                return property.GetValue(target, null);
            }
            MethodInfo method = type.GetMethods(flags)
                .Where(m => m.Name.Equals(name, StringComparison.OrdinalIgnoreCase) && m.GetParameters().Length >= arguments.Length
                    && m.GetParameters().Skip(arguments.Length).All(p => p.IsOptional || p.ParameterType.IsByRef)
                    && m.GetParameters().Take(arguments.Length).All(p => arguments[p.Position].StartsWith("@") || Convertible(p.ParameterType)))
                .OrderBy(m => m.GetParameters().Length).FirstOrDefault();
            if (method == null) throw new MissingMemberException(type.FullName, name);
            ParameterInfo[] parameters = method.GetParameters();
            object[] values = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                Type parameterType = parameters[i].ParameterType.IsByRef ? parameters[i].ParameterType.GetElementType() : parameters[i].ParameterType;
                values[i] = i < arguments.Length ? Convert(arguments[i], parameterType)
                    : parameters[i].IsOptional && parameters[i].DefaultValue != DBNull.Value && !(parameters[i].DefaultValue is Missing) ? parameters[i].DefaultValue
                    : parameterType.IsValueType ? Activator.CreateInstance(parameterType) : null;
            }
            object result = method.Invoke(target, values);
            string byRef = string.Join(", ", parameters.Where(p => p.ParameterType.IsByRef).Select(p => p.Name + "=" + Show(values[p.Position])));
            return byRef.Length == 0 ? result : Show(result) + " (" + byRef + ")";
        }

        /// <summary>Whether a command-line text can become a value of the type.</summary>
        private static bool Convertible(Type type)
        {
            if (type.IsByRef) type = type.GetElementType();
            return type == typeof(string) || type == typeof(object) || type.IsEnum || typeof(IConvertible).IsAssignableFrom(type);
        }

        private static object s_oEngine;
        private static Valnovex.RAD2D.RADNetAPIMgr.RADNetIFace s_oNetApi;
        private static object s_oManager;
        private static object s_oLast;

        private static object Convert(string text, Type type)
        {
            if (text == "@engine") return s_oEngine ?? (s_oEngine = new Valnovex.RAD2D.Interop.RAD2D.StandIns.EngineApplication());
            if (text == "@api" && s_oNetApi == null) (s_oNetApi = new Valnovex.RAD2D.RADNetAPIMgr.RADNetIFace()).InitializeNetAPI(Convert("@engine", type));
            if (text == "@api") return Convert("@engine", type);
            if (text == "@manager") return s_oManager;
            if (text == "@last") return s_oLast;
            if (text == "@nothing") return null;
            if (type == typeof(string) || type == typeof(object)) return text;
            if (type.IsEnum) return Enum.Parse(type, text, true);
            return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        private static string Show(object value)
        {
            if (value == null) return "(nothing)";
            if (value is string) return (string)value;
            if (value is IEnumerable) return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Show)) + "]";
            return System.Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
