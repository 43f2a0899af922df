/*
 * Matches s-expressions against fixed functor shapes and turns the results into generated
 * statements for a rule closure. Each matcher takes a candidate expression and a frame. It returns
 * either a frame carrying the new bindings, which stands as the single result, or
 * KStream.theEmptyStream for no match, so callers test for the empty stream and chain matchers by
 * passing the cdr of a matched form inward. BindRuleVariables defines NewGeneratedVar, TypeExp and
 * Dims in the environment, then compares Dims with DimsReference and continues through an
 * ifinternalfunction. RunQuery reads those same variables, plus ClName, to register two statements
 * through the AddPreStats member of StatementsControl, so the definitions must exist before it
 * runs.
 */
using System;

namespace Zenletia.JLCA.Closures4 {

	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	public partial class RuleClosureAtom : ClosureAtom {
	/// <summary>
	/// Accepts exp only when wfeFunctorCheckExpression recognises it as a DollarShort form and
	/// passes the arguments after the functor to EvaluateArgumentList. The result is cframe
	/// unchanged when the form has no arguments, and the empty stream for any other form or
	/// argument count.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarShort))!=null)
			return EvaluateArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
	/// <summary>
	/// Succeeds only for an empty argument list, returning cframe with no new bindings. The loop
	/// body returns on its first pass, so nothing is iterated.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		while(true) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Defines three environment variables in order, calling forceAllSolutions on each definition's
	/// result. NewGeneratedVar comes from GetNewVar applied to the one-element list (NewVarSeed),
	/// TypeExp from GetType applied to (ClName), and Dims from ResolveSecondaryClause. The order
	/// matters because ResolveSecondaryClause reads TypeExp, and ClName must already be bound in
	/// env. Argument lists are built as value.cross(consFunc, rest), ending in Compound.nil.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		((Sexp) env.defineVariable(SymbolNames.NewGeneratedVar, env.lookupVariable(SymbolNames.GetNewVar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Markers.NewVarSeed).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
		((Sexp) env.defineVariable(SymbolNames.TypeExp, env.lookupVariable(SymbolNames.GetType).apply(env.lookupVariable(SymbolNames.ClName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
		((Sexp) env.defineVariable(SymbolNames.Dims, ResolveSecondaryClause(env, globals))).forceAllSolutions();
		// Applies IsEqual to (Dims, DimsReference) and, through flatmap, feeds each solution of
		// that comparison into an ifinternalfunction holding this closure, env and globals. The
		// returned stream is whatever that continuation yields.
		return env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.Dims).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Markers.DimsReference).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new ifinternalfunction(1900, 1899, (Ifable) this, env, globals));
	}
	/// <summary>
	/// Emits two statements as side effects and returns an expression for the rule's value. Both
	/// statements go through the AddPreStats member of StatementsControl, the field declaration
	/// first and then the call. Each is forced with forceAllSolutions and its result discarded, so
	/// the registration happens inside this call.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		// Builds a PercentFieldsDecl of (Arrow of TypeExp, one PercentFieldDecl). The field
		// declaration gets three arguments: the Name member of NewGeneratedVar, a PercentNewArray
		// form, and Dims. The PercentNewArray form gets (Arrow of ResolveClause's result,
		// PercentDot of Arrow of ClName with ArrayMember, DefaultDims). ResolveClause is evaluated
		// here, so TypeExp must already be defined.
		MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.AddPreStats, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.StatementsControl)).apply(env.lookupVariable(SymbolNames.PercentFieldsDecl).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.TypeExp).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.PercentFieldDecl).apply(MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.Name, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.NewGeneratedVar)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.PercentNewArray).apply(env.lookupVariable(SymbolNames.Arrow).apply(ResolveClause(env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.PercentDot).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.ClName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Markers.ArrayMember).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Markers.DefaultDims).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.Dims).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
		// Builds a PercentCall whose target is PercentDot of (Arrow of ClName, CallMember). Its
		// single argument is PercentParam of (Arrow of NewGeneratedVar, DefaultDims). It is
		// registered after the field declaration above.
		MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.AddPreStats, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.StatementsControl)).apply(env.lookupVariable(SymbolNames.PercentCall).apply(env.lookupVariable(SymbolNames.PercentDot).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.ClName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Markers.CallMember).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.PercentParam).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.NewGeneratedVar).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Markers.DefaultDims).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
		// The caller receives the Arrow form of the generated variable, the same variable used by
		// both registered statements.
		return env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.NewGeneratedVar).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}
	/// <summary>
	/// Picks the value placed inside the PercentNewArray form, taken from the head of TypeExp. When
	/// that head is a DollarArray form with exactly two arguments, the first argument, bound as
	/// CType, is returned. Otherwise the head itself is returned through the X binding. Example: a
	/// head of DollarArray applied to (E, D) yields E, while a plain head T yields T.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		Sexp pattern=env.lookupVariable(SymbolNames.TypeExp).getHead();
		Flowable matched=null;
		Frame emptyFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// Each attempt starts from the empty PairFrame, so bindings from one attempt cannot reach
		// the other.
		if ((matched=MatchHeadPattern(pattern, emptyFrame, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			// The matched frame is adjoined, the result is kept in the parameter env, and it is
			// used only for the lookup that follows.
			env=env.adjoin((Frame) matched.getHead());
			return env.lookupVariable(SymbolNames.CType);
		}
		else
		if ((matched=CreateResultFrame(pattern, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			// CreateResultFrame binds X to the pattern, so this branch returns the head unchanged.
			env=env.adjoin((Frame) matched.getHead());
			return env.lookupVariable(SymbolNames.X);
		}
		else
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	/// <summary>
	/// Fallback matcher that accepts any expression: it binds X to expr in cframe and returns the
	/// extended frame as the single result. expr is cast to Flowable for the binding.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateResultFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
		cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.X, (Flowable) expr));
		return cframe;
	}
	/// <summary>
	/// Accepts exp only as a DollarArray form and hands its arguments to BindPairPattern. Any other
	/// expression gives the empty stream, which makes ResolveClause fall back.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarArray))!=null)
			return BindPairPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
	/// <summary>
	/// Requires exactly two arguments: the first is bound to CType and the second to Dim, and the
	/// frame holding both is returned. With one or three arguments the result is the empty stream
	/// and the extended frame is not returned.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		if (exp.Length()==2)
		{
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.CType, exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Dim, exp.car));
			exp=exp.cdr;
			if (true)
			{
				while(true) { 
					return cframe;
				}
			}
		}
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
	/// <summary>
	/// Runs the same two-step match as ResolveClause on the head of TypeExp. It returns the second
	/// DollarArray argument (Dim) on a match and Markers.DefaultDims otherwise. Example: a head of
	/// DollarArray applied to (E, D) yields D, and a plain head T yields DefaultDims.
	/// BindRuleVariables stores this result as Dims.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondaryClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		Sexp pattern=env.lookupVariable(SymbolNames.TypeExp).getHead();
		Flowable matched=null;
		Frame emptyFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((matched=MatchSecondaryPattern(pattern, emptyFrame, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env=env.adjoin((Frame) matched.getHead());
			return env.lookupVariable(SymbolNames.Dim);
		}
		else
		if ((matched=CreateFallbackFrame(pattern, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env=env.adjoin((Frame) matched.getHead());
			return Markers.DefaultDims;
		}
		else
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	/// <summary>
	/// Accepts any expression and binds X to it, so the fallback step in ResolveSecondaryClause
	/// matches whatever the first step rejected.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateFallbackFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
		cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.X, (Flowable) expr));
		return cframe;
	}
	/// <summary>
	/// Accepts only a DollarArray form and passes its arguments to BindSecondaryPair; other forms
	/// yield the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondaryPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarArray))!=null)
			return BindSecondaryPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
	/// <summary>
	/// Binds CType to the first and Dim to the second of exactly two arguments and returns the
	/// extended frame. Any other count yields the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondaryPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		if (exp.Length()==2)
		{
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.CType, exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Dim, exp.car));
			exp=exp.cdr;
			if (true)
			{
				while(true) { 
					return cframe;
				}
			}
		}
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
	/// <summary>
	/// Accepts only an Epair form and runs its argument list through EvaluateSequence.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair))!=null)
			return EvaluateSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
	/// <summary>
	/// Matches the first element with MatchPattern. Through flatmap, each frame that match yields
	/// goes to a delayed call with index 0 on this object, carrying the remaining elements, env and
	/// globals. Later elements are therefore handled only after the first has matched. An empty
	/// list yields the empty stream, so an Epair with no arguments never matches.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		while(true) {
			if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchPattern(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface) this, 0, new object[] { exp.cdr, env, globals }));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Succeeds only on a list of exactly one element. With EvaluateOperandForm,
	/// EvaluateSingleArgument, EvaluateFunctorSingle and BindTwoArguments it accepts one shape: a
	/// single DollarCall whose single argument is a DollarDot form of (name, ClassKeyword), binding
	/// ClName to name. Example: a list holding DollarCall of (DollarDot of (Foo, ClassKeyword))
	/// yields cframe plus ClName = Foo.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleOperand2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		while(true) {
			if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateOperandForm(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Unwraps a DollarCall form and passes its argument list on; other forms give the empty
	/// stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarCall))!=null)
			return EvaluateSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
	/// <summary>
	/// The DollarCall must carry exactly one argument; zero or two arguments give the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		while(true) {
			if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateFunctorSingle(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Unwraps a DollarDot form and passes its arguments to BindTwoArguments; other forms give the
	/// empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarDot))!=null)
			return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
	/// <summary>
	/// Requires exactly two arguments: the first is bound to ClName and the second must equal
	/// Markers.ClassKeyword by equalp.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		if (exp.Length()==2)
		{
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ClName, exp.car));
			exp=exp.cdr;
			// The ClName binding is added before this check, but on a mismatch only the empty
			// stream is returned, so the extended frame is dropped.
			if (!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Markers.ClassKeyword))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			else
			{
				exp=exp.cdr;
				if (true)
				{
					while(true) { 
						return cframe;
					}
				}
			}
		}
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
	/// <summary>
	/// Accepts only a DollarId form and checks its arguments with MatchSingleArgumentEquals.
	/// EvaluateSequence applies it to the first element of its list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarId))!=null)
			return MatchSingleArgumentEquals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
	/// <summary>
	/// Succeeds only when the list holds exactly one element that equals Markers.IdMarker by
	/// equalp, and then returns cframe with no new bindings. A missing, extra or different argument
	/// gives the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgumentEquals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Markers.IdMarker))
		return cframe;
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
	}
	}
}
