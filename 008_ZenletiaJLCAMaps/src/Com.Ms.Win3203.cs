/*
 * Defines three closures that each take one argument, match it against a single two-argument
 * pattern and, on a match, evaluate a fixed expression built from the matched pieces. In each
 * class, apply binds the arguments, a dispatcher tries the pattern clause and then a catch-all
 * clause, and the chosen clause's frame is adjoined to the environment before its body runs. The
 * three classes share every step except the constant placed second in the list passed to z112763:
 * z114781 for dwCallback, z114879 for dwFrom and z114889 for dwSpeed.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	/// <summary>
	/// Closure over the environment given at construction, which apply extends with the bindings
	/// for each call.
	/// </summary>
	public class com_ms_win32_MCI_VD_PLAY_PARMS_dwCallback:ClosureAtom
	{
		public com_ms_win32_MCI_VD_PLAY_PARMS_dwCallback(Environment env):base(env){}
		/// <summary>
		/// Binds args to the pattern variable m12756 in an environment built from the captured
		/// this.env, so every later lookup in m16114 and its clause methods sees both the captured
		/// bindings and this call's argument.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args, this.env);
			return m16114(env, globals);
		}
		/// <summary>
		/// The head of the value bound to m12756 is the expression being matched. Clauses are tried
		/// in order, and the first one whose result is not the empty stream wins. Globals.FALSE is
		/// returned only when both clauses yield the empty stream.
		/// </summary>
		public Flowable m16114(Environment env, Globals globals)
		{
			Sexp expr=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();  
			Flowable solutions=null;        
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;   
			// For example, an expr shaped (f x y), where f passes the check against z112777,
			// yields a frame binding z112773 to x and m12774 to y, and z116117 then runs. An expr
			// (f x) has only one argument after f, so this clause yields the empty stream and
			// control falls to the second clause.
			if((solutions = m16116(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{     
				// The body looks up z112773 by name, so the matched frame must be adjoined before
				// z116117 is called.
				env = env.adjoin((Frame)solutions.getHead());         
				return z116117(env, globals);         
			}else if((solutions = m16118(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{      
				// The fallback returns the empty frame it is given, whatever expr is, so any
				// expression rejected above reaches this branch and the call yields Compound.nil.
				env = env.adjoin((Frame)solutions.getHead());      
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;   
			}
			else        
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Catch-all clause that ignores expr and adds no bindings.
		/// </summary>
		public Flowable m16118(Sexp expr, Frame cframe, Environment env, Globals globals)
		{ 
			return cframe; 
		}
		/// <summary>
		/// Runs two applications in sequence. The first is run for its effects, and its result is
		/// discarded. The second builds the value that is returned.
		/// </summary>
		public Flowable z116117(Environment env, Globals globals)
		{
			// Applies z112761 to the one-element list (z116107). forceAllSolutions drains the
			// resulting stream, so that application is fully evaluated here, before the return
			// value is built.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116107).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();     
			// Applies z112779 to (a), where a is the value matched into z112773, giving r. It then
			// returns z112763 applied to the two-element list (r z114781).
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781.cross(Compound.consFunc,Compound.nil)), null, globals);
		}
		/// <summary>
		/// The check returns null when exp does not pass the test against z112777. Otherwise the
		/// result is treated as a Compound, and its cdr (the arguments after the head) goes to the
		/// binder.
		/// </summary>
		public Flowable m16116(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)
				return z116115(((Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable z116115(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. With (x y), z112773 gets x and m12774 gets y.
			// With zero, one, or three or more arguments, the empty stream is returned and the
			// catch-all clause is used instead.
			if(exp.Length()==2)
			{
				// The arguments are bound by position, car first, so swapping these two steps
				// would swap which variable receives which argument.
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Flowable)exp.car));  
				exp=exp.cdr; 
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car));  
				exp=exp.cdr;            
				return cframe;  
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same match-then-evaluate closure as com_ms_win32_MCI_VD_PLAY_PARMS_dwCallback. Only the
	/// constant in its result list differs.
	/// </summary>
	public class com_ms_win32_MCI_VD_PLAY_PARMS_dwFrom:ClosureAtom
	{
		public com_ms_win32_MCI_VD_PLAY_PARMS_dwFrom(Environment env):base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args, this.env);
			return z116123(env, globals);
		}
		/// <summary>
		/// Chooses between the pattern clause z116125 and the catch-all z116127, and returns
		/// Globals.FALSE only if both yield the empty stream.
		/// </summary>
		public Flowable z116123(Environment env, Globals globals)
		{
			Sexp expr=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();  
			Flowable solutions=null;        
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;   
			if((solutions = z116125(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{     
				env = env.adjoin((Frame)solutions.getHead());         
				return m16126(env, globals);         
			}else if((solutions = z116127(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{      
				// As in the first class, any expression rejected by z116125 ends here and yields
				// Compound.nil.
				env = env.adjoin((Frame)solutions.getHead());      
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;   
			}
			else        
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Flowable z116127(Sexp expr, Frame cframe, Environment env, Globals globals)
		{ 
			return cframe; 
		}
		public Flowable m16126(Environment env, Globals globals)
		{
			// The effects of applying z112761 to (z116107) are forced to completion before the
			// result is computed.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116107).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();     
			// Returns z112763 applied to (r z114879), where r is z112779 applied to the first
			// matched argument.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114879.cross(Compound.consFunc,Compound.nil)), null, globals);
		}
		public Flowable z116125(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)
				return m16124(((Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments and binds them by position to z112773 and m12774. Any
		/// other count returns the empty stream.
		/// </summary>
		public Flowable m16124(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Flowable)exp.car));  
				exp=exp.cdr; 
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car));  
				exp=exp.cdr;            
				return cframe;  
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same match-then-evaluate closure as the other two classes, with z114889 as the constant
	/// second element of the result list.
	/// </summary>
	public class com_ms_win32_MCI_VD_PLAY_PARMS_dwSpeed:ClosureAtom
	{
		public com_ms_win32_MCI_VD_PLAY_PARMS_dwSpeed(Environment env):base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args, this.env);
			return m16132(env, globals);
		}
		/// <summary>
		/// Tries m16134 first and the catch-all m16136 second, and returns Globals.FALSE only if
		/// both yield the empty stream.
		/// </summary>
		public Flowable m16132(Environment env, Globals globals)
		{
			Sexp expr=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();  
			Flowable solutions=null;        
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;   
			if((solutions = m16134(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{     
				env = env.adjoin((Frame)solutions.getHead());         
				return z116135(env, globals);         
			}else if((solutions = m16136(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{      
				env = env.adjoin((Frame)solutions.getHead());      
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;   
			}
			else        
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Flowable m16136(Sexp expr, Frame cframe, Environment env, Globals globals)
		{ 
			return cframe; 
		}
		public Flowable z116135(Environment env, Globals globals)
		{
			// The effects of applying z112761 to (z116107) are drained before the returned value
			// is built.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116107).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();     
			// Returns z112763 applied to (r z114889), where r is z112779 applied to the list
			// holding the first matched argument.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114889.cross(Compound.consFunc,Compound.nil)), null, globals);
		}
		public Flowable m16134(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)
				return z116133(((Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// For example, the argument list (x y) binds z112773 to x and m12774 to y. A list of any
		/// other length returns the empty stream.
		/// </summary>
		public Flowable z116133(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Flowable)exp.car));  
				exp=exp.cdr; 
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car));  
				exp=exp.cdr;            
				return cframe;  
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
