/*
 * Two closure atoms that match the first of their arguments against alternative shapes and
 * evaluate a different expression for the first shape that fits. apply binds the incoming argument
 * list under m18968 through MUtils.mmpat, and the dispatcher then takes the head of that binding
 * and tries each shape matcher in a fixed order. Each matcher returns either a Frame of variable
 * bindings or KStream.theEmptyStream on a mismatch. The winning frame is adjoined to the
 * environment, so the chosen expression can look the pattern variables up by name. In the nested
 * first shape, flatmap with a GenericInternalFunction hands every frame from the inner match back
 * to the class's call method, which goes on to match the remaining arguments. The two classes
 * follow the same flow and differ only in member names.
 */
namespace Zenletia.JLCA.Maps
{
    using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
    using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
    using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
    using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Evaluator = Zenletia.Kablok.Runtime.evaluator.Evaluator;
    using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
    using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
    using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
    using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
    using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
    using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
    

    



    using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
    using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;

    using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
    using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
		
		/// <summary>
		/// Closure whose apply runs the three-way match below; env comes from the base ClosureAtom.
		/// </summary>
		public class com_ms_com_Variant_putObject : ClosureAtom
		{
			public com_ms_com_Variant_putObject(Environment env) 
				: base(env)
			{}

			/// <summary>
			/// mmpat binds args to m18968 on top of the closure's env, and the resulting
			/// environment is the only input the dispatcher needs.
			/// </summary>
			public override Flowable apply (Compound args, Flowable exp, Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Environment funenv = null; 
				funenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968, args, env); 
				return m19744(funenv, globals); 
			}
			/// <summary>
			/// Dispatcher: branch order matters because the last matcher accepts anything, so it
			/// must stay last or it would shadow the other two.
			/// </summary>
			public Flowable m19744(Environment env, Globals globals)
			{
				Sexp s = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead();
				Flowable f = null;
				// Every matcher starts from the empty frame and returns a new frame per binding,
				// so no bindings leak between branches.
				Frame cframe = PairFrame.nil;
				// Shape one, e.g. s = (F (G a b) c) with F and G passing the m19016 and m19006
				// functor checks, yields m19002=a, z119003=b, z119007=c; only the first frame of
				// the stream is used.
				if ((f = z119749(s, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)f.getHead());
					// Builds the one-element lists (a) and (c) with cross on Compound.nil, applies
					// z119071 to each, conses the two results into a two-element list and applies
					// m19444 to it; z119003 is bound but not read here.
					return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19444).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
				}	
				else if ((f = z119751(s, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Shape two, e.g. (H x) with H passing the z119033 check, binds z119007=x,
					// then calls m19034 with no arguments.
					env = env.adjoin((Frame)f.getHead());
					return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19034).apply(Compound.nil, null, globals);
				}	
				else if ((f = m19752(s, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					// Fallback shape: the matcher hands back the empty frame it was given, and the
					// branch evaluates to Compound.nil.
					env = env.adjoin((Frame)f.getHead());
					return Compound.nil;
				}	
				else return Globals.FALSE;
			}
			/// <summary>
			/// Accepts any expression by returning the incoming frame unchanged, adding no
			/// bindings.
			/// </summary>
			public Flowable m19752(Sexp expr, Frame cframe, Environment env, Globals globals)
			{
				return cframe;
			}
			/// <summary>
			/// When the functor check passes, the cdr of the checked expression is treated as the
			/// argument list.
			/// </summary>
			public Flowable z119751(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119033))!= null)
					return m19750((Compound)exp.cdr, cframe, env, globals);
				else
					return KStream.theEmptyStream;
			}
			/// <summary>
			/// Requires exactly one argument: both nil and a list of two or more give the empty
			/// stream.
			/// </summary>
			public Flowable m19750(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007,
							 exp.car));
					return cframe;
				}	
				else return KStream.theEmptyStream;
			}
			/// <summary>
			/// Outer matcher for shape one; its arguments are matched in m19748.
			/// </summary>
			public Flowable z119749(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016))!= null)
					return m19748((Compound)exp.cdr, cframe, env, globals);
				else
					return KStream.theEmptyStream;
			}
			/// <summary>
			/// Matches the first argument with z119747, then continues each resulting frame through
			/// call label 0, carrying the rest of the arguments, env and globals in the state
			/// array.
			/// </summary>
			public Flowable m19748(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// An empty argument list cannot hold the nested term, so it fails at once.
				if (exp != Compound.nil)
				{
					return z119747(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this ,0, new object [] {exp.cdr, env, globals}));
				}
				else return KStream.theEmptyStream;
			}
			/// <summary>
			/// Reached only through call label 0; requires exactly one argument after the nested
			/// term and adds z119007 to the frame from the inner match.
			/// </summary>
			public Flowable z119745(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007,
							 exp.car));
					return cframe;
				}	
				else return KStream.theEmptyStream;
			}
			/// <summary>
			/// Checks the nested term's functor, then matches its arguments in m19746.
			/// </summary>
			public Flowable z119747(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19006))!= null)
					return m19746((Compound)exp.cdr, cframe, env, globals);
				else
					return KStream.theEmptyStream;
			}
			/// <summary>
			/// Binds the first argument to m19002 and the second to z119003; the frame from each
			/// addBinding is reassigned so both bindings accumulate.
			/// </summary>
			public Flowable m19746(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Exactly two arguments, so (G a) and (G a b c) both give the empty stream.
				if (exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002,
							 exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003,
							 exp.car));
					exp = exp.cdr;
					return cframe;
				}	
				else return KStream.theEmptyStream;
			}
			/// <summary>
			/// Continuation for flatmap: arg is a frame from the inner match, and state holds
			/// exactly what m19748 packed, in the same order.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable retval = null;
				switch(label)
				{
					case 0 :
						// state[0] is the remaining argument list, state[1] the environment and
						// state[2] the globals; the casts depend on that order.
						retval = z119745((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
						break;
				}
				return retval;
			}
		}
		
		
		/// <summary>
		/// Same matching and result as the class above, under different method names.
		/// </summary>
		public class com_ms_com_Variant_putObjectRef : ClosureAtom
		{
			public com_ms_com_Variant_putObjectRef(Environment env) 
				: base(env)
			{}

			public override Flowable apply (Compound args, Flowable exp, Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Environment funenv = null; 
				funenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968, args, env); 
				return z119757(funenv, globals); 
			}
			/// <summary>
			/// Same branch order and results as m19744; the z119765 fallback must stay last.
			/// </summary>
			public Flowable z119757(Environment env, Globals globals)
			{
				Sexp s = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead();
				Flowable f = null;
				Frame cframe = PairFrame.nil;
				if ((f = m19762(s, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)f.getHead());
					// Same construction as in m19744: m19444 applied to z119071 of (m19002) and
					// z119071 of (z119007).
					return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19444).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
				}	
				else if ((f = m19764(s, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)f.getHead());
					return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19034).apply(Compound.nil, null, globals);
				}	
				else if ((f = z119765(s, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)f.getHead());
					return Compound.nil;
				}	
				else return Globals.FALSE;
			}
			/// <summary>
			/// Fallback that accepts any expression without adding bindings.
			/// </summary>
			public Flowable z119765(Sexp expr, Frame cframe, Environment env, Globals globals)
			{
				return cframe;
			}
			public Flowable m19764(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119033))!= null)
					return z119763((Compound)exp.cdr, cframe, env, globals);
				else
					return KStream.theEmptyStream;
			}
			public Flowable z119763(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007,
							 exp.car));
					return cframe;
				}	
				else return KStream.theEmptyStream;
			}
			public Flowable m19762(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016))!= null)
					return z119761((Compound)exp.cdr, cframe, env, globals);
				else
					return KStream.theEmptyStream;
			}
			public Flowable z119761(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					// State layout must match what call unpacks for label 0.
					return m19760(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this ,0, new object [] {exp.cdr, env, globals}));
				}
				else return KStream.theEmptyStream;
			}
			public Flowable m19758(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007,
							 exp.car));
					return cframe;
				}	
				else return KStream.theEmptyStream;
			}
			public Flowable m19760(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19006))!= null)
					return z119759((Compound)exp.cdr, cframe, env, globals);
				else
					return KStream.theEmptyStream;
			}
			/// <summary>
			/// Requires exactly two arguments, bound to m19002 and z119003 in that order.
			/// </summary>
			public Flowable z119759(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002,
							 exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003,
							 exp.car));
					exp = exp.cdr;
					return cframe;
				}	
				else return KStream.theEmptyStream;
			}
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable retval = null;
				switch(label)
				{
					case 0 :
						// Resumes with m19758, which requires a single trailing argument and binds
						// it to z119007.
						retval = m19758((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
						break;
				}
				return retval;
			}
		}
		
}
