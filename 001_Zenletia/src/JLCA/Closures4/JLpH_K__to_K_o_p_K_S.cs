using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Closures4 {

public partial class RuleAtom:ClosureAtom {

/// <summary> To differentiate between each different closure included
///  in every single native type </summary>
private int closureid = 0;

public RuleAtom(int cid, Environment env, Globals globals):
			base(env) {
		 closureid = cid;
}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable ret = null, o = null;
	// closureid picks the query: 0 runs ExecuteFlatQuery, 1 runs ExecuteQuery, 2 matches one
	// argument and runs RunQuery, 3 (vb7) matches one argument and runs TranslateCastVb7; any
	// other id leaves o null, so ret, still null, is returned.
	switch (closureid) {
		case 3:
			o = MatchUnaryFrame(args, SymbolNames.Vb7, env, globals);
			if (o != KStream.theEmptyStream)
				ret = TranslateCastVb7(env.adjoin((Frame)o.getHead()), globals);
			break;
		case 2:
			o = MatchUnaryFrame(args, SymbolNames.Csharp, env, globals);
			if (o != KStream.theEmptyStream)
				ret = RunQuery(env.adjoin((Frame)o.getHead()), globals);
			break;
		case 1:
			// Ids 0 and 1 take no arguments; anything but nil is treated as a failed match rather
			// than ignored.
			if (args == Compound.nil) {
				 o = PairFrame.nil;
				ret = ExecuteQuery(env.adjoin((Frame)o.getHead()), globals);
			}
			else
				o = KStream.theEmptyStream;
			break;
		case 0:
			if (args == Compound.nil) {
				 o = PairFrame.nil;
				ret = ExecuteFlatQuery(env.adjoin((Frame)o.getHead()), globals);
			}
			else
				o = KStream.theEmptyStream;
			break;
	}
	// Not a closure functor or failure
	if (o == KStream.theEmptyStream)
		if (exp == SymbolNames.CallXOperator)
			return KStream.theEmptyStream;
		else if (exp is SymbolAtom)
			return exp;
		else
			throw new UnknownErrorException(exp == null ? "Out of the language":exp.ToString());
	return ret;
}
} // class RuleAtom

/// <summary>
/// A type used to store the closures and streams of a single
/// synthesized native type.
/// </summary>
public class StreamTypeConstructor:TypeConstructor {

public static Flowable DefineConstructor(SymbolAtom functor, Environment env, Globals globals) {
	env.declareType(SymbolNames.VjExpression);
	return env.defineVariable(functor,
			new StreamTypeConstructor(env, globals));
}
public override void execbody(Environment env, Globals globals) {
	/* Statements for initialization */
	DefineHeadStream(env, globals).forceAllSolutions();
	env.defineVariable(SymbolNames.GetCompleteName,
		new RuleAtom(1,env,globals));
	/* Statements for initialization */
	env.setVariable(SymbolNames.Type, env.lookupVariable(SymbolNames.AType)).forceAllSolutions();
	// The head of the SetContextClassification call is executed against AType, with TypeName
	// consed onto nil as its single argument.
	MUtils.theexecuting(new Compound((Sexp)SymbolNames.SetContextClassification,
		(Compound)Compound.nil),
		env.lookupVariable(SymbolNames.AType)).apply(
		env.lookupVariable(SymbolNames.TypeName).cross((InternalFunction)Compound.consFunc,
		(Flowable)Compound.nil), null, globals)
		.forceAllSolutions();
	env.defineVariable(SymbolNames.Trans,
		new RuleAtom(2,env,globals));
	env.defineVariable(SymbolNames.Trans,
		new RuleAtom(3,env,globals));
}

public Flowable DefineHeadStream(Environment env, Globals globals) {
	/* Statements for initialization */;
	env.defineVariable(SymbolNames.Type,
		Compound.nil).forceAllSolutions();;
	/* Statements for initialization */
	return env.defineVariable(SymbolNames.GetExpType,
		new RuleAtom(0,env,globals));
}

public override Flowable match(Compound exp, Environment env,
	Globals globals) {
	// A new frame
	Frame newframe = PairFrame.nil;
	// Only a pair binds: the first element goes to AType, the second to Expression. Any other
	// length, including an empty list, gives the empty stream.
	if (exp.Length() == 2) {
		newframe = newframe.addBinding(new Binding(
			SymbolNames.AType,
			exp.car));
		exp = exp.cdr;

		newframe = newframe.addBinding(new Binding(
			SymbolNames.Expression,
			exp.car));
		exp = exp.cdr;
		return newframe;
	}
	return KStream.theEmptyStream;
}

public StreamTypeConstructor(Environment env, Globals globals) : base(SymbolNames.DollarCast) {
	this.env = env;
	this.globals = globals;
	// The constructor binds itself under VjExpression in env as it is created.
	type = SymbolNames.VjExpression;
	env.defineVariable(SymbolNames.VjExpression, this);
}
} // class StreamTypeConstructor

}
