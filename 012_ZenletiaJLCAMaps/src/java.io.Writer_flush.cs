/*
 * Implements a pattern-dispatched closure. apply binds the call's arguments to z126721, and
 * z128823 matches the head of that value against three matchers in fixed order. Each matcher
 * returns either a Frame of bindings or KStream.theEmptyStream when it finds no match. The first
 * non-empty result is adjoined to the environment, and that branch's expression is evaluated.
 * Matchers start from PairFrame.nil and extend it with addBinding only after their shape checks
 * pass.
 */
#pragma warning disable 109

namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	public class java_io_Writer_flush : ClosureAtom
	{
		public java_io_Writer_flush(Environment env)
            : base(env)
		{
		}

		/// <summary>
		/// MUtils.mmpat yields a new environment holding the matched arguments. z128823 must
		/// receive that environment, not the closure's own env, because it looks z126721 up there.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment mmenv18 = null;
			mmenv18 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126721, args, env);
			return this.z128823(mmenv18, globals);
		}

		public Flowable z128823(Environment env, Globals globals)
		{
			// Only the head of the bound value is matched; no branch examines its later elements.
			Sexp expr12 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126721).getHead();
			Flowable cframes42 = null;
			Frame cframe55 = PairFrame.nil;
			// Branch order matters: the first matcher that returns something other than the empty
			// stream wins. So (m26748 (z126745 A B)) is tested before the argument-less m26752
			// form and before the fallback.
			if((Flowable)KStream.theEmptyStream != (cframes42 = this.z128827(expr12, cframe55, env, globals)))
			{
				// Adjoining the frame makes z126741 and m26742, bound by m28824, visible to the
				// lookups in the return expression.
				env = env.adjoin((Frame)cframes42.getHead());
				// Calls z126769 with two arguments. The first is m26770 applied to z126771's
				// result on z126741 and the constant m20732; the second is m26772 called with no
				// arguments. Each argument list is chained with cross and Compound.consFunc and
				// closed by Compound.nil.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126769).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26770).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126771).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126741).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx.m20732).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26772).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
			}
			else if((Flowable)KStream.theEmptyStream != (cframes42 = this.z128829(expr12, cframe55, env, globals)))
			{
				// m28828 adds no bindings, so the adjoined frame carries none and the expression
				// below reads only names already in env.
				env = env.adjoin((Frame)cframes42.getHead());
				// Calls z126775 with five arguments in order: Globals.FALSE; m26776 applied to the
				// no-argument results of z126777, m26792 and m26778; the constant m20732; the
				// no-argument result of z126779; and z126725 applied to the constant z151.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126775).apply(((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26776).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126777).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26792).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26778).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx.m20732).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126779).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126725).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx.z151).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))))), (Flowable)null, globals);
			}
			else if((Flowable)KStream.theEmptyStream != (cframes42 = this.m28830(expr12, PairFrame.nil, env, globals)))
			{
				env = env.adjoin((Frame)cframes42.getHead());
				// Result for expressions that matched neither earlier shape.
				return Compound.nil;
			}
			// Reached only when all three matchers return the empty stream.
			return Globals.FALSE;
		}

		/// <summary>
		/// Returns the frame it is given unchanged, so it rejects no expression and serves as the
		/// catch-all case.
		/// </summary>
		public Flowable m28830(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable z128829(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches an expression whose functor is m26752 and hands the argument list after the
			// functor (cdr) to m28828.
			if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26752))) return this.m28828(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable m28828(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only an empty argument list: (m26752) matches, while (m26752 x) yields the
			// empty stream.
			if((Compound)Compound.nil == exp) return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable z128827(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches functor m26748, then requires its arguments to have the shape checked by
			// m28826.
			if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26748))) return this.m28826(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable m28826(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument: an empty list, or a list with a second element, is
			// rejected.
			if((Compound)Compound.nil == exp || (Compound)Compound.nil != exp.cdr) return KStream.theEmptyStream;
			return this.z128825(exp.car, cframe, env, globals);
		}

		public Flowable z128825(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The single argument must itself have functor z126745.
			if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126745))) return this.m28824(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable m28824(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs exactly two arguments. For (z126745 A B) it binds z126741 to A and m26742 to
			// B, while (z126745 A) or (z126745 A B C) yields the empty stream.
			if((2 == exp.Length()))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126741, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26742, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
