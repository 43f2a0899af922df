/*
 * Builds the type constructor for VjStatementExpression. match splits a call into a method
 * reference and a parameter segment. execbody uses those bindings to configure the method, then
 * installs the rule closures GetExpType, CalcType and Trans with ids 0, 1 and 2. Those ids select
 * the matching cases in RuleClosure.apply.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex {
public class StreamTypeConstructor : TypeConstructor {
	public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) {
		env.declareType(SymbolNames.VjStatementExpression);
		return env.defineVariable(functor, new StreamTypeConstructor(env, globals));
	}

	// @Override
	public override void execbody(Environment env, Globals globals) {
		// forceAllSolutions runs each call to the end, so SetContextClassification and then
		// SetParametersList act on MethodRef before the closures are defined.
		MUtils.theexecuting(new Compound(SymbolNames.SetContextClassification, Compound.nil),
				env.lookupVariable(SymbolNames.MethodRef)).apply(
				env.lookupVariable(SymbolNames.MethodName).cross(Compound.consFunc, Compound.nil),
				null, globals).forceAllSolutions();
		MUtils.theexecuting(new Compound(SymbolNames.SetParametersList, Compound.nil),
				env.lookupVariable(SymbolNames.MethodRef)).apply(
				env.lookupVariable(SymbolNames.Params).cross(Compound.consFunc, Compound.nil),
				null, globals).forceAllSolutions();
		DefineTail(env, globals).forceAllSolutions();
		env.defineVariable(SymbolNames.CalcType, new RuleClosure(1, env, globals));
		env
				.defineVariable(SymbolNames.Trans, new RuleClosure(2, env, globals));
	}

	public Flowable DefineTail(Environment env, Globals globals) {
		env.defineVariable(SymbolNames.TypeName, Compound.nil).forceAllSolutions();
		return env
				.defineVariable(SymbolNames.GetExpType, new RuleClosure(0, env, globals));
	}

	// @Override
	public override Flowable match(Compound exp, Environment env, Globals globals) {
		Frame frame=PairFrame.nil;
		// Example: exp (m a b) binds MethodRef to m and passes (a b) on. An empty exp matches
		// nothing.
		if (exp!=Compound.nil) {
			frame=frame.addBinding(new Binding(SymbolNames.MethodRef, exp.car));
			exp=exp.cdr;
		}else
			return KStream.theEmptyStream;
		return BindSegment(exp, exp, frame, env, globals);
	}

	/// <summary>
	/// Binds Params to a segment of all remaining elements. iseg and env are not used, and the
	/// extended frame itself is returned as the match.
	/// </summary>
	public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe,
			Environment env, Globals globals) {
		return cframe
				.addBinding(new Binding(SymbolNames.Params, new SegmentAtom(
						exp, Compound.nil)));
	}

	public StreamTypeConstructor(Environment e, Globals g) : base(SymbolNames.DollarCall) {
		env=e;
		globals=g;
		type=SymbolNames.VjStatementExpression;
		e.defineVariable(SymbolNames.VjStatementExpression, this);
	}
}}
