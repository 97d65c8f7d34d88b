using System;
using System.Reflection;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// Summary description for ProxyBase.
	/// </summary>
	public class ProxyBase
	{
		private Assembly _Assembly = null; 
		protected object m_Instance = null;
		private bool _Error = false;
		private String _AssemblyName = null;
		private String _Message = null;
		
		/// <summary>
		/// No assembly is loaded here, so Error stays false and Assembly and AssemblyName stay
		/// null.
		/// </summary>
		public ProxyBase(object m_Instance)
		{
			this.m_Instance = m_Instance;
		}

		/// <summary>
		/// Get a particular constructor for a type given its parameter types.
		/// </summary>
		/// <param name="type">The particular type to get constructor information from.</param>
		/// <param name="parameterTypes">The types of parameters to use to search for a particular constructor. If null, then
		/// the constructor with no parameters will be returned.</param>
		/// <returns>A constructor for given type and parameter types.</returns>
		private  static ConstructorInfo GetConstructorInfo(Type type, Type[] parameterTypes)
		{			
			// A null array asks for the parameterless constructor; an empty array takes the loop
			// and can only match a constructor with zero parameters.
			if (parameterTypes == null)
			{
				//return default constructor
				return type.GetConstructor(null);

			}else
			{
				//loop through and find the appropriate constructor found just by parameter types
				ConstructorInfo[] _Constructors = type.GetConstructors();
				if (_Constructors != null)
				{
					ParameterInfo[] _Parameters;
					bool _bMatched;
					foreach(ConstructorInfo _Constructor in _Constructors)
					{
						_Parameters = _Constructor.GetParameters();
						if ((_Parameters != null) && (_Parameters.Length == parameterTypes.Length))
						{
							_bMatched = false;
							// Matching stops at the first parameter whose type equals or derives
							// from the requested type, so the remaining parameters are never
							// compared.
							for(int i=0;i<_Parameters.Length;i++)
							{								
								if (_Parameters[i].ParameterType == parameterTypes[i] || _Parameters[i].ParameterType.IsSubclassOf(parameterTypes[i]))
								{
									_bMatched = true;
									break;
								}
							}						
							if (_bMatched)
							{
								return _Constructor;
							}
						}
					}					
				}else
				{
					return null;
				}
				
			}
			return null;
		}

	
		/// <summary>
		/// Constructor that just loads the assemblyname.  If a full assembly name fails to load, 
		/// then it will strip the version information off and try again with the partial name 
		/// ( like Infragistics.UltraChart.Design.v5.1 ).
		/// This function will use the default constructor to construct an instance of the class.
		/// </summary>
		/// <param name="assemblyName">Assemblyname to load. </param>
		/// <param name="className">Class name to construct.</param>
		public ProxyBase(string assemblyName, string className):this(assemblyName, className, null, null, null)
		{			
		}

		/// <summary>
		/// More general constructor for creating instance of an abstract or internal class.
		/// </summary>
		/// <param name="assemblyName">Assembly name to load.</param>
		/// <param name="className">Class name to construct.</param>
		/// <param name="staticMethod">Static method to call to create instance of an object.</param>
		/// <param name="types">The types to use to match a given method.</param>
		/// <param name="parameters">The parameters to use to call method.</param>
		public ProxyBase(string assemblyName, string className, string staticMethod, Type[] types, object[] parameters)
		{			
			try
			{
				_AssemblyName = assemblyName;
				// Success on this first attempt leaves _Error false and _Message null.
				_Assembly = Assembly.LoadWithPartialName(_AssemblyName);
				if (_Assembly == null) 
				{
					_Error = true;
					_Message = "Unable to load assembly:" + _AssemblyName;
					//only try one more time if AssemblyName carries version information (i.e. contains commas);
					//then the short name before the first comma is loaded instead.
					int intPos = _AssemblyName.IndexOf(",");	//parse out the partial AssemblyName from full					
					// Without a comma there is no second attempt, and the error set above stands.
					if (intPos > -1)
					{
						//set default values
						_Error = false;
						// For "A.B, Version=1.0" the second attempt loads "A.B".
						_AssemblyName = _AssemblyName.Substring(0, intPos);
						// The failure message from the first attempt is kept, so a later error
						// appends to it.
						_Assembly = Assembly.LoadWithPartialName(_AssemblyName);						
					}
					
				}
				if (_Assembly != null)
				{
					// The lookup ignores case and throws on an unknown name, so a missing class
					// ends in the catch block and not at the null test below.
					Type t = _Assembly.GetType(className,true,true);
					if (t != null)
					{
						// Only four null patterns are handled, with types and parameters both set
						// or both null; any other mix creates nothing, and the check below then
						// reports an error.
						if (staticMethod != null && types != null && parameters != null)
						{							
							MethodInfo o = t.GetMethod(staticMethod, BindingFlags.Static | BindingFlags.Public , null, types, null);
							if (o == null)
							{
								_Error = true;
								_Message = "Unable to find static function with given parameter types.";
							}else
							{
								m_Instance = o.Invoke(null, parameters);
							}
						}else
							if (staticMethod != null && types == null && parameters == null)
							{
								// An empty type array restricts the lookup to a public static
								// method taking no arguments.
								MethodInfo o = t.GetMethod(staticMethod, BindingFlags.Static | BindingFlags.Public , null, new Type[]{}, new ParameterModifier[]{});
								if (o == null)
								{
									_Error = true;
									_Message = "Unable to find static function given name:" + staticMethod;
								}else
								{
									m_Instance = o.Invoke(null, new object[]{});
								}
							}else
								if (staticMethod == null && types != null && parameters != null)
								{
									ConstructorInfo _ConstructorInfo = null;
									// This test always passes, because the branch condition
									// already requires types to be non-null.
									if (types != null)										
									{
										// This is an exact signature match; GetConstructorInfo
										// above, which also accepts subclasses, is not used.
										_ConstructorInfo = t.GetConstructor(types);
										
									}									
									if (_ConstructorInfo == null)
									{
										_Error = true;
										_Message = "Unable to find constructor for given parameter types.";
									}else
									{
										
										m_Instance = _ConstructorInfo.Invoke(parameters);
									}								
									
								}else
									if (staticMethod == null && types == null && parameters == null)									
									{										
										m_Instance = _Assembly.CreateInstance(className);
										//call no parameter constructor										
									}
					}
					// A null result from a static factory method is also reported here as a failed
					// creation.
					if (m_Instance == null)
					{
						_Error = true;
						_Message = "Unable to create instance of class: " + className;
					}
				}else
				{
					_Error = true;
					// Appends to the message from the first attempt, which is null if the name had
					// no comma.
					_Message += " Attempts to get any other version also failed.";
				}
			}catch(Exception e)
			{			
				_Error = true;
				// The exception text is appended with no separator; anything thrown by a
				// constructor or factory method also lands here.
				_Message += e.Message;
			}
		}

		public Assembly Assembly
		{
			get{ return _Assembly;}
		}
		public object Instance{
			get { return m_Instance;}			
		}

		public bool Error
		{
			get {return _Error;}
			
		}
		public String AssemblyName
		{
			get { return _AssemblyName;}
		}
		public String Message
		{
			get { return _Message;}
		}
	}

	public class ChartWizardProxy : ProxyBase
	{
		public ChartWizardProxy(String ChartWizardAssemblyName) : base(ChartWizardAssemblyName, "Infragistics.UltraChart.Design.ChartWizard")
		{	
			
		}

		/// <summary>
		/// Callers must check Error first; if no instance was created, m_Instance is null and this
		/// call throws.
		/// </summary>
		public void ShowDialog(object component)
		{						
			m_Instance.GetType().InvokeMember("ShowDialog", BindingFlags.InvokeMethod, null, m_Instance, new object[]{ component});				
		}

		/// <summary>
		/// Reads and writes a field named Component on the wizard through reflection, not a
		/// property.
		/// </summary>
		public object Component
		{
			get { 
				return m_Instance.GetType().InvokeMember("Component", BindingFlags.GetField , null, m_Instance, new object[]{});
				
			}
			set { 
				m_Instance.GetType().InvokeMember("Component", BindingFlags.SetField , null, m_Instance, new object[]{value});
				
			}
		}
	}

	public class DesignHelperProxy : ProxyBase
	{
		public DesignHelperProxy(String assemblyName, string className, string constructorOrStaticMethod, Type[] types, object[] parameters) 
			:base(assemblyName, className, constructorOrStaticMethod, types, parameters)
		{
			
		}

		public void AddXMLNSTag(){			
			m_Instance.GetType().InvokeMember("AddXMLNSTag", BindingFlags.InvokeMethod, null, m_Instance, new object[]{});				
		}
		public void RemoveXMLNSTag()	{
			m_Instance.GetType().InvokeMember("RemoveXMLNSTag", BindingFlags.InvokeMethod, null, m_Instance, new object[]{});
			
		}
		public void AddSharedReferenceToDocument(Assembly assembly)	{
			m_Instance.GetType().InvokeMember("AddSharedReferenceToDocument", BindingFlags.InvokeMethod, null, m_Instance, new object[]{assembly});
			
		}

		public bool IsXMLNSAttributePresent
		{
			get { 
				// IsXMLNSAttributePresent is read as a field; the cast throws if the field is not
				// a bool.
				return (bool)m_Instance.GetType().InvokeMember("IsXMLNSAttributePresent", BindingFlags.GetField , null, m_Instance, new object[]{});
				
			}
			set { 
				m_Instance.GetType().InvokeMember("IsXMLNSAttributePresent", BindingFlags.SetField , null, m_Instance, new object[]{value});
			}
		}
	}

	public class ChartDesignerDialogProxy : ProxyBase
	{

		/// <summary>
		/// The constructor is chosen by exact parameter types; passing null for both creates the
		/// dialog through its parameterless constructor.
		/// </summary>
		public ChartDesignerDialogProxy(String assemblyName, Type[] types, object[] parameters) : 
			base(assemblyName, "Infragistics.UltraChart.Design.ChartDesignerDialog", null, types, parameters)
		{
			
		}

		/// <summary>
		/// This only forwards Dispose; the proxy is not IDisposable, so a using block cannot call
		/// it.
		/// </summary>
		public void Dispose()
		{			
			m_Instance.GetType().InvokeMember("Dispose", BindingFlags.InvokeMethod, null, m_Instance, new object[]{});				
		}
		public System.Windows.Forms.DialogResult ShowDialog()
		{			
			return (System.Windows.Forms.DialogResult)m_Instance.GetType().InvokeMember("ShowDialog", BindingFlags.InvokeMethod, null, m_Instance, new object[]{});				
		}
	}
}
