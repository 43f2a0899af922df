/*
 * Implements a callable closure atom whose apply matches its argument list against the pattern
 * named by m35084 and passes the resulting environment to m35086. m35086 takes the head of that
 * variable and tries two clauses in order. If z135087 yields something other than the empty
 * stream, it adjoins that frame and returns the function bound to m35088 applied to a one-element
 * list holding z122331. Otherwise, if z135089 yields a frame, it returns nil, and if neither does,
 * it returns Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	///<summary>
	///	@since JDK1.1
	///</summary>
	/// <!-- dcsource="java/as/java/io/Serializable.as" -->
	/// <!-- dcsource="java/as/java/lang/Short.as" -->
	public class java_lang_Short : ClosureAtom
	{
		public java_lang_Short(Environment env) : base(env){}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.m35084, args, env);
			return m35086(matched, globals);
		}
		public Flowable m35086(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.m35084).getHead();
			Flowable frames;
			Frame initialFrame = PairFrame.nil;
			if ((frames = z135087(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)frames.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.m35088).apply(
					((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxxx.z122331).cross(Compound.consFunc, Compound.nil),
					null,
					globals);
			}
			else if ((frames = z135089(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)frames.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		public Flowable z135089(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		
		/// <summary>
		/// Returns the incoming frame without inspecting the expression, so this clause's outcome
		/// rests only on whether that frame differs from the empty stream.
		/// </summary>
		public Flowable z135087(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
