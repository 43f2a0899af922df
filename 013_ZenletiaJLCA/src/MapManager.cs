using System;
using System.IO;
using System.Collections;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using System.Reflection;

namespace Zenletia.JLCA
{
	public class MapManager
	{
		private static StringAtom NOMAP_STRING = new StringAtom("NOMAP");
		private const string m_strMappingsNameSpace = "Zenletia.JLCA.Maps";
		private static MainBase m_Main;
		private static ArrayList m_AssemblyMappings;
		private static string m_BaseDir;

		private MapManager(){}

		/// <summary>
		/// Used to ask the MapManager to use a certain MainBase
		/// </summary>
		/// <param name="m">MainBase whose Global Environment will be used as the
		/// environment to search. If null the actual Global Environment will be used.</param>
		public static void SetMain(MainBase m)
		{
			m_Main = m;
		}

		private static Zenletia.Kablok.Runtime.evaluator.environments.Environment Env
		{
			get
			{
				if (m_Main == null)
					return Globals.actualglobals.THE_USER_ENVIRONMENT;
				else
					return m_Main.getGlobals().THE_USER_ENVIRONMENT;
			}
		}

		/// <summary>
		/// Loads all the assemblies which have the MappingAssembly attribute
		/// in the Maps directory beside the current MapManager.
		/// </summary>
		public static void LoadVJMapsAssembly()
		{
			// The folder scan runs only once. Later calls keep the first result, even when that
			// result is an empty list.
			if(m_AssemblyMappings == null) 
			{
				m_AssemblyMappings = new ArrayList();
				//get the current path
				MapManager  manager = new MapManager();
				string strBaseDir = manager.GetType().Assembly.CodeBase;
				manager = null;
				strBaseDir = strBaseDir.Substring( 0, strBaseDir.LastIndexOf("/"));
				m_BaseDir = strBaseDir + "/Maps/";
				m_BaseDir = new Uri(m_BaseDir).LocalPath;
				string[] assembliesPaths = Directory.GetFiles(m_BaseDir, "*.dll");
				foreach(string strAssemblyPath in assembliesPaths)
				{
					try
					{
						// Assemblies that fail to load are skipped, so one bad file does not stop
						// the scan.
						Assembly asm = Assembly.LoadFrom(strAssemblyPath);
						foreach(object obj in asm.GetCustomAttributes(true))
						{
							// The attribute is matched by its type name as text, not by type
							// identity. An attribute loaded from another copy of this assembly
							// still counts.
							if(obj.ToString() == "Zenletia.JLCA.MappingAssembly") //MappingAssembly attribute
							{
								m_AssemblyMappings.Add(asm);
								break;
							}
						}
					}
					catch(Exception){}
				}
			}
		}

		public static Atom GetMap(string className)
		{
			// Class names are turned into type names: "~" becomes "__" and "." becomes "_". For
			// example, "A.B~C" looks up Zenletia.JLCA.Maps.A_B__C. LoadVJMapsAssembly must have run
			// first.
			className = className.Replace("~", "__");
			className = className.Replace(".", "_");
			System.Type ClassType = null;
			string strClassFullName = m_strMappingsNameSpace + "." + className;
			// The first assembly that contains the type wins.
			for(int i = 0; i < m_AssemblyMappings.Count; i++)
			{
				if(m_AssemblyMappings[i] != null)
				{
					ClassType =((Assembly)m_AssemblyMappings[i]).GetType(strClassFullName);
					if(ClassType != null)
						break;
				}
			}

			Atom retVal = null;
			if(ClassType != null)
			{
				// Only types with a constructor taking an Environment qualify; any other type
				// falls through to NOMAP.
				ConstructorInfo constructor = ClassType.GetConstructor(new Type[] {typeof(Zenletia.Kablok.Runtime.evaluator.environments.Environment)});
				if (constructor != null) 
				{
					retVal = (Atom)constructor.Invoke(new object[] {Env});
				}
			}
			if(retVal == null)
			{
				retVal = NOMAP_STRING;
			}
			return retVal;
		}
	}
}
