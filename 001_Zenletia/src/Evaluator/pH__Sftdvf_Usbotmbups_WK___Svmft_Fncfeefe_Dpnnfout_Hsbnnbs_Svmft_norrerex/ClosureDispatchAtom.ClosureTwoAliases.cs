using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
	/// <summary>
	/// Pieces of closure 2 that its other pieces name under generated names.
	/// </summary>
	public partial class ClosureDispatchAtom
	{
		// The first rewrite of m44138 matches and tests like closure 2's pieces Apply and RunTest.
		public Flowable m44166(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ return Apply(exp, cframe, env, globals); }
		public Flowable z144159(Environment env, Globals globals)
		{ return RunTest(env, globals); }
		/// <summary>
		/// Inside the m44224 form, after the m43556 prefix, closure 2 matches what closure 3 matches
		/// at the same place (optional element, flag, the m44226 body and its statement bound to
		/// m44160, which m44138 reads), so the rest of the match is closure 3's.
		/// </summary>
		public Flowable z144239(Compound exp, Frame cframe, Environment env, Globals globals)
		{ return MatchArgumentRest(exp, cframe, env, globals); }
		/// <summary>
		/// Body of closure 2, in the shape of closure 3's BuildExpansion: the prefix z144139 is
		/// replaced by the rewrite m44138, and the m44224 form and the m44230 tail are rebuilt from
		/// their bindings, all under z144015, the symbol closure 2 is bound to.
		/// </summary>
		public Flowable m44136(Environment env, Globals globals)
		{ return env.lookupVariable(Symbols.z144015).apply(m44138(env, globals).cross(Compound.appendFunc, env.lookupVariable(Symbols.m44224).apply(env.lookupVariable(Symbols.m43556).cross(Compound.appendFunc, env.lookupVariable(Symbols.z144225).cross(Compound.appendFunc, env.lookupVariable(Symbols.m44226).apply(env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z144227).cross(Compound.appendFunc, env.lookupVariable(Symbols.m44228).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z144229).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m44230).cross(Compound.appendFunc, Compound.nil))), null, globals); }
	}
}
