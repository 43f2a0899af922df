/*
 * A closure that matches its argument against one two-argument pattern and, on a match, builds its
 * result from functions looked up in the environment. apply gets an environment from MUtils.mmpat,
 * and z13833 matches the head of the xxxx.m8 value found there. z13835 and m3834 bind the two
 * arguments to xxxx.m26 and xxxx.z127, and that frame is adjoined before m3836 runs, so m3836 can
 * read xxxx.m26. Otherwise the fallback m3838 decides: it yields Compound.nil, or Globals.FALSE if
 * it returns the empty stream.
 */
namespace Zenletia.JLCA.Maps
{
	
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
    using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
    using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
    using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	
	using xxxx = pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
	using xxxxx = pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;

	public class com_ms_win32_REBARBANDINFO_hwndChild : ClosureAtom 
	{
		public com_ms_win32_REBARBANDINFO_hwndChild(Environment env):base(env)
		{}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment env = null;
			env = MUtils.mmpat(xxxx.m8, args, this.env);
			return (z13833(env, globals));
		}
		
		public Flowable z13833(Environment env, Globals globals) 
		{
			Sexp tailstrm_ = env.lookupVariable(xxxx.m8).getHead(); Flowable cframe_ = null; Frame frame_ = PairFrame.nil;
			if ((cframe_ = z13835(tailstrm_, frame_, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame) cframe_.getHead());
				return (m3836(env, globals));
			}
			else if ((cframe_ = m3838(tailstrm_, (Frame) PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin((Frame) cframe_.getHead());
				return (Compound.nil);
			}
			else return (Globals.FALSE);
		}
		
		/// <summary>
		/// Fallback clause: ignores the expression and returns the frame it was given unchanged.
		/// </summary>
		public Flowable m3838(Sexp expr, Frame cframe, Environment env, Globals globals) 
		{
			return cframe;
		}
		
		public Flowable m3836(Environment env, Globals globals) 
		{
			// Applies the xxxx.z113 function to a one-element list of the xxxx.z13727 value and
			// calls forceAllSolutions on it; the result is discarded, so this runs only for its
			// effect, before the result is built.
			env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z13727).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			Flowable res;
			
			// Example: with xxxx.m26 bound to A and the xxxx.m32 function returning R for (A), the
			// xxxx.m16 function is applied to (R z13837) and its result is returned.
			res = env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) ((Sexp) xxxxx.z13837).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			
			return res;
		}
		
		public Flowable z13835(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			// A null from the functor check means no match; only the arguments, the cdr, go on to
			// m3834.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m30)) != null)   return (m3834(((Compound) exp).cdr, cframe, env, globals));
			else return (KStream.theEmptyStream);
		}
		
		public Flowable m3834(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// Exactly two arguments: (a b) binds a to xxxx.m26 and b to xxxx.z127; any other
			// length gives KStream.theEmptyStream, which sends z13833 to its fallback.
			if (exp.Length() == 2) 
			{
				cframe = cframe.addBinding(new Binding(xxxx.m26, (Flowable) exp.car));
				exp = exp.cdr;
				
				
				cframe = cframe.addBinding(new Binding(xxxx.z127, (Flowable) exp.car));
				exp = exp.cdr;
				
				
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
	}
}
