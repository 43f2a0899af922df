/*
 * Tests the head of the matched argument against rule shapes in a fixed order and builds a result
 * from the first that fits. apply binds args to the pattern variable m8, and m3874 tries a
 * two-argument m24 form, then an argument-free m34 form, then a catch-all. Each rule returns
 * either a binding frame or KStream.theEmptyStream. A winning frame is adjoined to env before the
 * result is produced; if no rule yields one, the result is Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_fx_IFxTextConstants_MOVE_UP : ClosureAtom
	{
		public com_ms_fx_IFxTextConstants_MOVE_UP(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			// m3874 reads the environment that mmpat returns, in which m8 is bound.
			matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
			return m3874(matched, globals);
		}
		public Flowable m3874(Environment env, Globals globals)
		{
			// The rules test only the head of the m8 value; the rest of that value is never
			// examined.
			Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
			Flowable solution = null;
			///Beginning of Failing the rules
			Frame cframe = PairFrame.nil;
			// m3876 runs first, so a two-argument m24 form never reaches the m34 rule or the
			// catch-all.
			if ((solution = m3876(expression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solution.getHead());
				// z11815 is looked up in env after it has been extended with the frame that holds
				// the m20 and z121 bindings.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
			}
			else if ((solution = m3878(expression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solution.getHead());
				// The closure bound to z135 is invoked with an empty argument list and a null
				// expression.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil,null,globals);
			}
			else if ((solution = z13879(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The catch-all ignores the expression and returns the frame it is given, here
				// PairFrame.nil.
				env = env.adjoin((Frame)solution.getHead());
				return Compound.nil;
			}
				// Reached only when all three rules return the empty stream.
				return Globals.FALSE;
		}
		///Beginning of Succeeding rules
		public Flowable z13879(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		///End of Succeeding rules
		///Beginning of Independent rules
		public Flowable m3878(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result means the expression has functor m34, and the cdr of that Compound
			// is its argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null) {
				return z13877(((Compound)exp).cdr,cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z13877(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The m34 rule matches only with no arguments: (m34) succeeds with the frame
			// unchanged, while (m34 a) falls through to the empty stream.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		///End of Independent rules
		///Beginning of Dependent rules
		public Flowable m3876(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null) {
				return z13875(((Compound)exp).cdr,cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z13875(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			///Stripping f(* *)
			if (exp.Length() == 2)
			{
				
				///Optimizing the transformation by instantiating 3d.pred to var (x,*)
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, exp.car));
				
				exp = exp.cdr;
				///Optimizing the transformation by instantiating 3d.succ to var (x,*)
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, exp.car));
				
				// With exactly two arguments, exp is now the empty tail, and nothing reads it
				// again.
				exp = exp.cdr;
				///Body
				return cframe;
				
			}
			// Any argument count other than two, such as (m24 a b c), fails here, so m3874 moves
			// on to the m34 rule.
			return KStream.theEmptyStream;
		}
		///End of Dependent rules

	}

}
