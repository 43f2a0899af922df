/*
 * Rewrites an addTextListener invocation by matching its argument expression against three clauses
 * in a fixed order. apply binds the raw arguments to m10838, and z112713 tries each clause's
 * pattern and runs the body of the first one that matches. The first pattern is nested: a functor
 * m10858 whose first argument is an m10854 pair and whose remaining argument list holds one
 * element. Its matching is split across m12718, z112717, m12716, z112715 and m12714, with call
 * continuing the match through a flatmap. The last clause accepts the frame unchanged, so it
 * serves as the fallback.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	//(INVOCATION  {java.awt.TextComponent.addTextListener} ); package: ['java.awt.TextComponent', 'addTextListener']
	//for methods we use the function name
	public class java_awt_TextComponent_addTextListener:ClosureAtom
	{
		public java_awt_TextComponent_addTextListener(Environment env) : base (env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment extended_env = null;
			// mmpat binds the incoming argument list to m10838 in the closure's environment;
			// z112713 reads that binding back as the expression to match.
			extended_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.m10838, args, env);
			return z112713(extended_env, globals);
		}
		public Flowable z112713(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.m10838).getHead();
			Flowable r = null;
			// Every clause starts from the same empty PairFrame, so bindings from a failed clause
			// never leak into the next one.
			Frame CFRAME = PairFrame.nil;
			// Clause order matters: the nested m10858 form is tested first, then the
			// single-argument z110869 form, then the unconditional fallback.
			if ((r = m12718 (exp, CFRAME, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)r.getHead());
				// The three captured values m10850, z110851 and z110855 are consed, in that order,
				// into an argument list passed to the function bound to m10866. For m10858((m10854
				// x y) z), that list is (x y z).
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.m10866).apply(env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.m10850).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.z110851).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.z110855).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			} else if ((r = m12720 (exp, CFRAME, env, globals)) != KStream.theEmptyStream) {
				// Only the match matters here: z110855 is bound, but the function bound to m10870
				// is applied with an empty argument list.
				env = env.adjoin((Frame)r.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.m10870).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			} else if ((r = z112721 (exp, CFRAME, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)r.getHead());
				// The fallback produces Compound.nil instead of invoking anything.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			// FALSE is returned only when all three patterns yield the empty stream.
			return Globals.FALSE;
		}
		public Flowable z112721 (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Imposes no condition and returns the incoming frame unchanged.
			return cframe;
		}
		public Flowable m12720(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			 exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.z110869);
			if (exp != null)
				return z112719 (((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable z112719 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is accepted: the list must be non-empty and its tail must be
			// nil.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding (new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.z110855, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable m12718(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			 exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.m10858);
			if (exp != null)
				return z112717 (((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable z112717 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The first argument is matched by m12716, and each frame it yields is fed through
				// GenericInternalFunction label 0 into call. That step resumes matching the
				// remaining arguments (exp.cdr) with the captured env and globals.
				return m12716 (exp.car, cframe, env, globals).flatmap(new GenericInternalFunction (this, 0, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable m12714 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The remaining argument list must hold exactly one element, which is bound to
			// z110855; this is the third value used by the first clause.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding (new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.z110855, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable m12716(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			 exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.m10854);
			if (exp != null)
				return z112715 (((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable z112715 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The inner m10854 form needs exactly two arguments, bound in order to m10850 and
			// z110851.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding (new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.m10850, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.z110851, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public override Flowable call(int label, object [] state, Sexp arg)
		{
			Flowable r = null;
			switch(label)
			{
				// The state array is packed by z112717 as {rest of arguments, env, globals}, and
				// arg is the frame produced by m12716, so the cast order must match that packing.
				case 0: r = m12714((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
			}
			return r;
		}
	}
}
