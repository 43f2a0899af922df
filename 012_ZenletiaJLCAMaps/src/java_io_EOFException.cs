/*
 * Builds its result without inspecting the argument. matchRule1, like matchDefault, returns the
 * frame it is given, so the first branch of evaluate is taken whenever PairFrame.nil is not the
 * empty stream. That branch looks up m20462 and applies it to the list formed by crossing z122567
 * from xxxxx with Compound.nil through Compound.consFunc.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.JLCA.Maps
{
	public class java_io_EOFException : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		public java_io_EOFException (Environment env) : base(env)
		{
		}

		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;

			environment = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, env);
			return evaluate (environment, globals);
		}

		public Flowable evaluate (Environment env, Globals globals)
		{
			// The argument is read here, but neither match method examines its contents.
			Sexp arg0 = (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458)).getHead ();

			Flowable result = null;
			Frame pframe = PairFrame.nil;
			if ((result = matchRule1 (arg0, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				// No rule here adds bindings, so the frame adjoined is the PairFrame.nil passed
				// in.
				env = env.adjoin (result.getHead ());
				return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply (
				((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z122567).cross (Compound.consFunc, (Compound.nil)), 
					null, globals);
			} else
				if ((result = matchDefault (arg0, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
					env = env.adjoin (result.getHead ());
					return Compound.nil;
				} else
					return Globals.FALSE;
		}

		public Flowable matchDefault (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Performs no check at all; whatever expression arrives, the frame comes back unchanged.
		/// </summary>
		public Flowable matchRule1 (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
	
			return cframe;
		}
	}
}
