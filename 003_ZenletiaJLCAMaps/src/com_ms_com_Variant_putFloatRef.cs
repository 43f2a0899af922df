/*
 * Pattern-matches one argument against three cases, tried in order, and returns the result of the
 * first case that matches. apply binds the incoming arguments into an environment, and putFloatRef
 * reads the matched value's head and hands it to the matchers. The mstrb family handles the first
 * case, mstra handles the second, and putFloat is the fallback. Each matcher returns either a
 * Frame of new bindings or KStream.theEmptyStream for no match. The nested first case threads
 * frames through flatmap and back into call, label 0.
 */
namespace Zenletia.JLCA.Maps
{
	
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	
	public class com_ms_com_Variant_putFloatRef:ClosureAtom
	{
		public com_ms_com_Variant_putFloatRef(Environment env):base(env)
		{
		}
		/// <summary>
		/// Binds args to the m18968 pattern over this closure's own environment, so that
		/// putFloatRef can look m18968 up again.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968, args, this.env);
			return putFloatRef(env, globals);
		}
		
		public Flowable putFloatRef(Environment env, Globals globals)
		{
			// Only the head of the bound value is matched, and every case starts from the empty
			// PairFrame.nil.
			Sexp expr_custom_cases_04_n = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead();
			Flowable curStream = null;
			Frame cframe = PairFrame.nil;
			// Case one: the functor must pass the m19016 check. Its first argument must pass the
			// m19006 check with exactly two arguments, and exactly one further argument must
			// follow. Example: with arguments (X Y), where X carries p and q, the frame binds
			// m19002=p, z119003=q and z119007=Y.
			if ((curStream = mstrb(expr_custom_cases_04_n, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is used, even if flatmap produced
				// several.
				env = env.adjoin((Frame) curStream.getHead());
				// Applies z119071 separately to the m19002 and z119007 values, conses both results
				// into a two-element list, and passes that list to m19444.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19444).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((curStream = mstra(expr_custom_cases_04_n, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) curStream.getHead());
				// Case two binds only z119007, and m19034 is applied to an empty argument list.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19034).apply(Compound.nil, null, globals);
			}
			else if ((curStream = putFloat(expr_custom_cases_04_n, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) curStream.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable putFloat(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable mstra(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The check returns the expression past the functor test or null; its cdr is the
			// argument list, which selects the Compound overload.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119033)) != null)
				return mstra(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable mstra(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument: an empty list and a list of two or more both fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable mstrb(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null)
				return mstrb(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable mstrb(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// mstrbn matches only the first argument; the remaining arguments are matched
				// later against each frame it yields.
				Flowable curStream = mstrbn(exp.car, cframe, env, globals);
				com_ms_com_Variant_putFloatRef self = this;
				// For every frame in the stream, flatmap calls call with label 0 and state
				// {exp.cdr, env, globals}; the order of this array must match the casts in call.
				return curStream.flatmap(new GenericInternalFunction(self, 0, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable mstrbm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// Extends the frame that mstrbn produced, so the final frame holds all three
				// bindings.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119007, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable mstrbn(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19006)) != null)
				return mstrbn(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable mstrbn(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length 2 means exactly two arguments: the first is bound to m19002 and the second to
			// z119003.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation entry for flatmap: label 0 resumes the first case by matching the remaining
		/// arguments against the frame passed in as arg; any other label returns null.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable curStream = null;
			switch (label)
			{
				
				case 0: 
					curStream = mstrbm((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			return curStream;
		}
	}
}
