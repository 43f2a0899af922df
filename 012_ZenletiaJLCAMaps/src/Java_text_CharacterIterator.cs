/*
 * Handles a call without looking at its arguments. apply binds the args under MapNames.z146341,
 * and MatchAnyArguments accepts them, returning the frame unchanged, so EvaluateBody runs. The
 * body first calls m46404 on the value of z146405, purely for its effects. It then passes the
 * result of m46408() through z146407 and hands that, together with the literal
 * MapLiterals.z146409, to m46406, whose result is returned.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using MapNames = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx;
using MapLiterals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	public class java_text_CharacterIterator : ClosureAtom
	{
		public java_text_CharacterIterator(Environment env) : base(env) {}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = MUtils.mmpat (MapNames.z146341, args, this.env);
			return MatchArguments(env, globals);
		}
		public Flowable MatchArguments(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(MapNames.z146341).getHead ();
			Flowable flwbl;
			Frame cframe = PairFrame.nil;
			if ((flwbl = MatchAnyArguments(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin(flwbl.getHead ());
					return EvaluateBody(env, globals);
				}
			if ((flwbl = MatchDefault(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin(flwbl.getHead ());
					return Compound.nil;
				}
			return Globals.FALSE;
		}
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			// forceAllSolutions runs this call's result stream to completion before the second
			// step begins. The value itself is discarded.
			env.lookupVariable(MapNames.m46404).apply(env.lookupVariable(MapNames.z146405).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions ();
			// cross with Compound.consFunc conses each value onto the given tail. The argument
			// lists are therefore (m46408 result) for z146407 and (z146407 result, z146409) for
			// m46406.
			return env.lookupVariable(MapNames.m46406).apply(env.lookupVariable(MapNames.z146407).apply(env.lookupVariable(MapNames.m46408).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, MapLiterals.z146409.cross(Compound.consFunc, Compound.nil)), null, globals);

		}
		public Flowable MatchAnyArguments(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}

}
