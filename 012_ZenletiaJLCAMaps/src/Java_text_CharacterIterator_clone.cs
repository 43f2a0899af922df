/*
 * Runs one call by matching its argument list against shapes in a fixed order. apply binds the
 * args under MapNames.z146341. MatchArguments then tries MatchFirstPattern, MatchSecondPattern and
 * MatchDefault, and adjoins the first non-empty frame to the environment. The first shape returns
 * the value bound to z146345 as it is, without applying it, while the second shape calls z146371.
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

namespace Zenletia.JLCA.Maps
{
	public class java_text_CharacterIterator_clone : ClosureAtom
	{
		public java_text_CharacterIterator_clone(Environment env) : base(env) {}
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
			// First shape: a z146367 form holding exactly one m46364 form with two parts. BindPair
			// adds m46360 and z146361, and z146345 is then looked up in the extended environment.
			if ((flwbl = MatchFirstPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin(flwbl.getHead ());
					return env.lookupVariable(MapNames.z146345);
				}
			// Second shape: m46370 with an empty argument list, answered by calling z146371 with
			// no arguments.
			if ((flwbl = MatchSecondPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin(flwbl.getHead ());
					return env.lookupVariable(MapNames.z146371).apply(Compound.nil, null, globals);
				}
			// Reached when neither shape matched. MatchDefault hands back the frame it was given,
			// and the result is the empty list Compound.nil.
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
		public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapNames.m46370)) != null)
				return MatchEmptyArguments(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an empty argument list matches, and it adds no bindings to the frame.
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapNames.z146367)) != null)
				return MatchSingleArgument(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument: a non-empty list whose cdr is nil. For example, (x) passes x
			// on, while () and (x y) are rejected.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchInnerFunctor(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchInnerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapNames.m46364)) != null)
				return BindPair(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable BindPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds the two parts in order. For (p q), m46360 gets p and z146361 gets q. Any other
			// length returns the empty stream.
			if (exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Binding(MapNames.m46360, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(MapNames.z146361, exp.car));
					exp = exp.cdr;
					return cframe;
				}
			return KStream.theEmptyStream;
		}
	}

}
