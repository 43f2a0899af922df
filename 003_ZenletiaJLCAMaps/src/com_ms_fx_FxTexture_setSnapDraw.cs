/*
 * Matches the single value bound to m8 against three shapes in turn and returns a result chosen by
 * the first shape that fits. apply hands args to MUtils.mmpat, and Evaluate takes the head of m8
 * as the subject. The first shape is functor z131 whose first argument is functor m24 with two
 * arguments and whose remaining argument is one value. The second is functor m34 with one
 * argument, and the third is a fallback. The nested match in the first shape runs through flatmap,
 * which re-enters call with label 0.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_fx_FxTexture_setSnapDraw : ClosureAtom
	{
		public com_ms_fx_FxTexture_setSnapDraw(Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// Evaluate works on the environment returned by MUtils.mmpat for m8 and args, not on this
		/// closure's env.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			
			matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
			return Evaluate(matched, globals);
		}
		
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// Branches are tried in order, and the first matcher whose result is not
			// KStream.theEmptyStream wins. Only the head of that result is adjoined as a Frame, so
			// later solutions are dropped. If no branch matches, Globals.FALSE is returned.
			if ((result = MatchFirstPattern(subject, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) result.getHead()));
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
			}
			else if ((result = MatchSecondPattern(subject, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) result.getHead()));
				// The value bound to z135 is applied with no arguments and a null expression, and
				// that call's result is returned.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null, globals);
			}
			else if ((result = MatchFallback(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) result.getHead()));
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null)
				return BindSecondPatternArgument(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindSecondPatternArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument. For (x) the list is non-nil and its cdr is nil, so
			// m76 is bound to x. For () or (x y) the empty stream is returned.
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, ((Flowable) exp.car)));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null)
				return MatchFirstPatternArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchFirstPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				// The inner match yields a stream of frames. flatmap finishes the match once per
				// frame, using the unmatched tail, env and globals stored in state at the indexes
				// call reads back.
				Flowable inner = MatchInnerPattern(exp.car, cframe, env, globals);
				com_ms_fx_FxTexture_setSnapDraw target = this;
				int label = 0;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return inner.flatmap(new GenericInternalFunction(target, label, state));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindRemainingArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, ((Flowable) exp.car)));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null)
				return BindInnerPattern(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindInnerPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly two arguments. For (a b), m20 is bound to a and z121 to b in the
			// returned frame.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, ((Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation for flatmap. Label 0 binds the remaining argument onto the frame passed as
		/// arg. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0: 
				{
					result = BindRemainingArgument(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				}
				
			}
			return result;
		}
	}
}
