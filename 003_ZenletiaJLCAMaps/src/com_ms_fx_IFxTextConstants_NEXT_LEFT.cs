/*
 * Tests the head of the matched argument against rule shapes in a fixed order and builds a result
 * from the first that fits. apply binds args to the pattern variable m8, and m3894 tries a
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
public class com_ms_fx_IFxTextConstants_NEXT_LEFT : ClosureAtom
{
public com_ms_fx_IFxTextConstants_NEXT_LEFT(Environment env): base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			// m3894 reads the environment that mmpat returns, in which m8 is bound.
			matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
			return m3894(matched, globals);
		}
		public Flowable m3894(Environment env, Globals globals)
		{
			// The rules test only the head of the m8 value; the rest of that value is never
			// examined.
			Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
			Flowable solution = null;
			///Beginning of Failing the rules
			Frame cframe = PairFrame.nil;
			// m3896 runs first, so a two-argument m24 form never reaches the m34 rule or the
			// catch-all.
			if ((solution = m3896(expression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solution.getHead());
				// z11815 is looked up in env after it has been extended with the frame that holds
				// the m20 and z121 bindings.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
			}
			else if ((solution = m3898(expression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solution.getHead());
				// The closure bound to z135 is invoked with an empty argument list and a null
				// expression.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil,null,globals);
			}
			else if ((solution = z13899(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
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
		public Flowable z13899(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		///End of Succeeding rules
		///Beginning of Independent rules
		public Flowable m3898(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result means the expression has functor m34, and the cdr of that Compound
			// is its argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null) {
				return z13897(((Compound)exp).cdr,cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z13897(Compound exp, Frame cframe, Environment env, Globals globals)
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
		public Flowable m3896(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null) {
				return z13895(((Compound)exp).cdr,cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z13895(Compound exp, Frame cframe, Environment env, Globals globals)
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
			// Any argument count other than two, such as (m24 a b c), fails here, so m3894 moves
			// on to the m34 rule.
			return KStream.theEmptyStream;
		}
		///End of Dependent rules

	}

}
