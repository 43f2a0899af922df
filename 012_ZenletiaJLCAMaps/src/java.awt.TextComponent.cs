/*
 * Maps a TextComponent constructor invocation by matching its arguments against two clauses in
 * order. apply binds the raw arguments to m10838, and m12706 runs the first clause whose pattern
 * result differs from KStream.theEmptyStream. Neither pattern method tests the expression; each
 * hands back the frame it is given.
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
	//(CONSTRUCTOR-INVOCATION  java.awt.TextComponent  {java.awt.TextComponent.TextComponent} ); package: ['java.awt.TextComponent', 'TextComponent']
	//for constructors we use the type name
	public class java_awt_TextComponent:ClosureAtom
	{
		public java_awt_TextComponent(Environment env) : base (env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment extended_env = null;
			// The argument list is bound to m10838 so that m12706 can look it up as the expression
			// to match.
			extended_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.m10838, args, env);
			return m12706(extended_env, globals);
		}
		public Flowable m12706(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.m10838).getHead();
			Flowable r = null;
			Frame CFRAME = PairFrame.nil;
			// Because z112707 returns the frame it receives, this clause's success depends only on
			// that frame differing from theEmptyStream, not on the arguments.
			if ((r = z112707 (exp, CFRAME, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)r.getHead());
				// The function bound to z110949 is applied to a one-element list holding the
				// constant m12346.
				return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.z110949).apply (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxxx.m12346.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			} else if ((r = m12708 (exp, CFRAME, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)r.getHead());
				// The second clause yields Compound.nil.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			// FALSE is reached only if both patterns yield the empty stream.
			return Globals.FALSE;
		}
		public Flowable m12708 (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z112707 (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
