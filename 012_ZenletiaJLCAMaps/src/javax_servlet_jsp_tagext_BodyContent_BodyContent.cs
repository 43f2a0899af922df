/*
 * Implements a closure that destructures its argument. apply binds args to the z181487 pattern in
 * the captured environment, and m81506 takes the head of that binding. If the head passes the
 * functor check for z181511 with exactly two arguments, these are bound to z181507 and m81508 and
 * the frame is adjoined. The result is then m81512 applied to the result of z181513 applied to
 * (m81500, m81514()). Any other head falls through to z181515, which accepts everything and yields
 * Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.JLCA.Maps
{
	
	public class javax_servlet_jsp_tagext_BodyContent_BodyContent : ClosureAtom
	{
		public Flowable m81506(Environment env, Globals globals)
		{
			Sexp cls = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.z181487).getHead();
			Flowable zx;
			Frame cframe = PairFrame.nil;
			if ((zx = m81510(cls, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(zx.getHead());
				// m81514 is called with no arguments, and its result is paired with m81500 as the
				// two-element list passed to z181513. That result is then wrapped in a one-element
				// list for m81512.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.m81512)
					.apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.z181513)
					.apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxxx.m81500
					.cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.m81514)
						.apply((Compound)Compound.nil, null, globals)
						.cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
						.cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else if ((zx = z181515(cls, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(zx.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			// Only reached if z181515 also returns the empty stream.
			return Globals.FALSE;
		}
		public Flowable z181515(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z181509(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. For example, (f a b) binds z181507 to a and
			// m81508 to b, while (f a) or (f a b c) yields the empty stream, and m81506 falls back
			// to z181515.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.z181507, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.m81508, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable m81510(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the functor test fails. On success,
			// taking the cdr drops the functor, so z181509 sees only the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.z181511)) != null) return z181509(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
          Environment env;
          env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.z181487,args,this.env);
          return this.m81506(env,globals);
        }
        public javax_servlet_jsp_tagext_BodyContent_BodyContent(Environment env) : base(env) {
        }
    }
}
