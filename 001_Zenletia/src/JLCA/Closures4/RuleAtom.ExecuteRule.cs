/*
 * Matches and rewrites expression trees with a stream-based evaluator. The matcher methods check a
 * functor, then check the argument list's length, then bind pieces into a Frame. The result is
 * either that frame or the empty stream, which means no match. The Execute methods look up
 * callables in the Environment and apply them to argument lists built with cons. ExecuteRule reads
 * NewGeneratedVar, which Execute defines, and uses ClName, CType and Dims, the names the matchers
 * bind. So a match and Execute come before ExecuteRule.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;

using Environment=Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.JLCA.Closures4 
{
public partial class RuleAtom : ClosureAtom
{
	public Flowable Execute(Environment env,Globals globals)
	{
		((Sexp) env.defineVariable( SymbolNames.NewGeneratedVar , env.lookupVariable( SymbolNames.GetNewVar ).apply( ((Sexp) Markers.NewVarPrefix ).cross( ((InternalFunction) Compound.consFunc ),(Flowable) Compound.nil ),(Flowable) null,globals) )).forceAllSolutions();
		// Applies IsEqual to the two-element list (Dims, DimsCompareValue) and feeds each solution
		// to the ifinternalfunction continuation. The result is lazy, so that continuation runs
		// only as the caller consumes the stream.
		return env.lookupVariable( SymbolNames.IsEqual ).apply( env.lookupVariable( SymbolNames.Dims ).cross( ((InternalFunction) Compound.consFunc ),((Sexp) Markers.DimsCompareValue ).cross( ((InternalFunction) Compound.consFunc ),(Flowable) Compound.nil ) ),(Flowable) null,globals).flatmap( new ifinternalfunction(1868,1867,this,env,globals) );
	}
	public Flowable ExecuteRule(Environment env,Globals globals)
	{
		// Each of these three statements passes a one-element list to the AddPreStats member of
		// StatementsControl. forceAllSolutions makes them run now, in this order. This first one
		// passes the PrintWarning result for (LogmNewCodeGenerated1011, IdsVariableToken,
		// name-of-NewGeneratedVar).
		MUtils.theexecuting( new Compound( (Sexp) SymbolNames.AddPreStats ,(Compound) Compound.nil ),env.lookupVariable( SymbolNames.StatementsControl ) ).apply( env.lookupVariable( SymbolNames.PrintWarning ).apply( env.lookupVariable( SymbolNames.LogmNewCodeGenerated1011 ).cross( ((InternalFunction) Compound.consFunc ),env.lookupVariable( SymbolNames.IdsVariableToken ).cross( ((InternalFunction) Compound.consFunc ),MUtils.theexecuting( new Compound( (Sexp) SymbolNames.Name ,(Compound) Compound.nil ),env.lookupVariable( SymbolNames.NewGeneratedVar ) ).cross( ((InternalFunction) Compound.consFunc ),(Flowable) Compound.nil ) ) ),(Flowable) null,globals).cross( ((InternalFunction) Compound.consFunc ),(Flowable) Compound.nil ),(Flowable) null,globals).forceAllSolutions();
		// Builds the PercentFieldsDecl call from two parts: Arrow of AType, and a
		// PercentFieldDecl. That PercentFieldDecl takes NewGeneratedVar's Name, a PercentNewArray
		// over Arrow of CType and ClName's FieldMember with ArrayOperand, and Dims.
		MUtils.theexecuting( new Compound( (Sexp) SymbolNames.AddPreStats ,(Compound) Compound.nil ),env.lookupVariable( SymbolNames.StatementsControl ) ).apply( env.lookupVariable( SymbolNames.PercentFieldsDecl ).apply( env.lookupVariable( SymbolNames.Arrow ).apply( env.lookupVariable( SymbolNames.AType ).cross( ((InternalFunction) Compound.consFunc ),(Flowable) Compound.nil ),(Flowable) null,globals).cross( ((InternalFunction) Compound.consFunc ),env.lookupVariable( SymbolNames.PercentFieldDecl ).apply( MUtils.theexecuting( new Compound( (Sexp) SymbolNames.Name ,(Compound) Compound.nil ),env.lookupVariable( SymbolNames.NewGeneratedVar ) ).cross( ((InternalFunction) Compound.consFunc ),env.lookupVariable( SymbolNames.PercentNewArray ).apply( env.lookupVariable( SymbolNames.Arrow ).apply( env.lookupVariable( SymbolNames.CType ).cross( ((InternalFunction) Compound.consFunc ),(Flowable) Compound.nil ),(Flowable) null,globals).cross( ((InternalFunction) Compound.consFunc ),env.lookupVariable( SymbolNames.PercentDot ).apply( env.lookupVariable( SymbolNames.Arrow ).apply( env.lookupVariable( SymbolNames.ClName ).cross( ((InternalFunction) Compound.consFunc ),(Flowable) Compound.nil ),(Flowable) null,globals).cross( ((InternalFunction) Compound.consFunc ),((Sexp) Markers.FieldMember ).cross( ((InternalFunction) Compound.consFunc ),(Flowable) Compound.nil ) ),(Flowable) null,globals).cross( ((InternalFunction) Compound.consFunc ),((Sexp) Markers.ArrayOperand ).cross( ((InternalFunction) Compound.consFunc ),(Flowable) Compound.nil ) ) ),(Flowable) null,globals).cross( ((InternalFunction) Compound.consFunc ),env.lookupVariable( SymbolNames.Dims ).cross( ((InternalFunction) Compound.consFunc ),(Flowable) Compound.nil ) ) ),(Flowable) null,globals).cross( ((InternalFunction) Compound.consFunc ),(Flowable) Compound.nil ) ),(Flowable) null,globals).cross( ((InternalFunction) Compound.consFunc ),(Flowable) Compound.nil ),(Flowable) null,globals).forceAllSolutions();
		// Builds a PercentCall on ClName's CallMember. Its only argument is a PercentParam pairing
		// Arrow of NewGeneratedVar with ArrayOperand.
		MUtils.theexecuting( new Compound( (Sexp) SymbolNames.AddPreStats ,(Compound) Compound.nil ),env.lookupVariable( SymbolNames.StatementsControl ) ).apply( env.lookupVariable( SymbolNames.PercentCall ).apply( env.lookupVariable( SymbolNames.PercentDot ).apply( env.lookupVariable( SymbolNames.Arrow ).apply( env.lookupVariable( SymbolNames.ClName ).cross( ((InternalFunction) Compound.consFunc ),(Flowable) Compound.nil ),(Flowable) null,globals).cross( ((InternalFunction) Compound.consFunc ),((Sexp) Markers.CallMember ).cross( ((InternalFunction) Compound.consFunc ),(Flowable) Compound.nil ) ),(Flowable) null,globals).cross( ((InternalFunction) Compound.consFunc ),env.lookupVariable( SymbolNames.PercentParam ).apply( env.lookupVariable( SymbolNames.Arrow ).apply( env.lookupVariable( SymbolNames.NewGeneratedVar ).cross( ((InternalFunction) Compound.consFunc ),(Flowable) Compound.nil ),(Flowable) null,globals).cross( ((InternalFunction) Compound.consFunc ),((Sexp) Markers.ArrayOperand ).cross( ((InternalFunction) Compound.consFunc ),(Flowable) Compound.nil ) ),(Flowable) null,globals).cross( ((InternalFunction) Compound.consFunc ),(Flowable) Compound.nil ) ),(Flowable) null,globals).cross( ((InternalFunction) Compound.consFunc ),(Flowable) Compound.nil ),(Flowable) null,globals).forceAllSolutions();
		// The value returned is Arrow applied to NewGeneratedVar. It reuses the variable that
		// Execute defined, after the three statements above have been registered.
		return env.lookupVariable( SymbolNames.Arrow ).apply( env.lookupVariable( SymbolNames.NewGeneratedVar ).cross( ((InternalFunction) Compound.consFunc ),(Flowable) Compound.nil ),(Flowable) null,globals);
	}
	public Flowable EvaluateExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		// wfeFunctorCheckExpression gives back the expression when its functor is Epair and null
		// otherwise. On a match, only the argument list (cdr) goes on to be matched.
		if( (object)(  exp = WfeHelper.wfeFunctorCheckExpression( exp,( (Sexp) SymbolNames.Epair ) ) ) != null ) return this.EvaluateSequence2(( (Compound)(object) exp ).cdr,( Frame ) cframe,( Environment ) env,( Globals ) globals ); else return (Flowable)KStream.theEmptyStream;
	}
	public Flowable EvaluateSequence2(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		// Matches the first element as a DollarArray pair. Each resulting frame goes to
		// GenericInternalFunction 0, which carries the remaining elements, env and globals. An
		// empty list yields no solutions at all, not an empty success.
		if( (object) exp != (Object) Compound.nil ) return this.MatchPairExpression( exp.car, ( Frame ) cframe,( Environment ) env,( Globals ) globals ).flatmap( new GenericInternalFunction(this,0,new object[]{ exp.cdr,( Object ) env,( Object ) globals }) ); else return (Flowable)KStream.theEmptyStream;
	}
	public Flowable MatchSingleCall(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		// Accepts only a list of exactly one element, for example (x). Both nil and (x y) give the
		// empty stream.
		if( (object)exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil ) return this.MatchSingleExpression(exp.car, cframe, env, globals); else return (Flowable)KStream.theEmptyStream;
	}
	public Flowable MatchSingleExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		// The DollarCall functor must wrap the expression. Its arguments must then hold a single
		// element.
		if( (object)(  exp = WfeHelper.wfeFunctorCheckExpression( exp,( (Sexp) SymbolNames.DollarCall ) ) ) != null ) return this.MatchSingleList(( (Compound)(object) exp ).cdr,( Frame ) cframe,( Environment ) env,( Globals ) globals ); else return (Flowable)KStream.theEmptyStream;
	}
	public Flowable MatchSingleList(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		// This is the same single-element rule, applied this time to the DollarCall arguments.
		if( (object)exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil ) return MatchWrappedExpression(exp.car, cframe, env, globals); else return (Flowable)KStream.theEmptyStream;
	}
	public Flowable MatchWrappedExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		// Expects a DollarDot expression. Its argument list goes on to MatchEqualityClause.
		if( (object)(  exp = WfeHelper.wfeFunctorCheckExpression( exp,( (Sexp) SymbolNames.DollarDot ) ) ) != null ) return MatchEqualityClause(( (Compound)(object) exp ).cdr,( Frame ) cframe,( Environment ) env,( Globals ) globals ); else return (Flowable)KStream.theEmptyStream;
	}
	public Flowable MatchEqualityClause(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		// Accepts exactly two elements. For example, (Foo, m), where m is equalp to DotMember,
		// yields a frame with ClName bound to Foo. A three-element list, or a second element that
		// is not DotMember, yields the empty stream.
		if( ((int)exp.Length()) == ((int)2) )
		{
			// addBinding returns the frame to use next. The result is reassigned, so later
			// bindings and the returned value see ClName.
			cframe = cframe.addBinding(new Binding( SymbolNames.ClName, (Flowable) exp.car )); exp = exp.cdr;
			if( !exp.car.equalp( (Sexp) Markers.DotMember ) ) return (Flowable)KStream.theEmptyStream; else
			{
				exp = exp.cdr;
				// A Frame is itself a Flowable, so returning it supplies this match's single
				// solution.
				return cframe;
			}
		} else return (Flowable)KStream.theEmptyStream;
	}
	public Flowable MatchPairExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		// Expects a DollarArray expression. Its two arguments are bound by MatchBindingPair.
		if( (object)(  exp = WfeHelper.wfeFunctorCheckExpression( exp,( (Sexp) SymbolNames.DollarArray ) ) ) != null ) return MatchBindingPair(( (Compound)(object) exp ).cdr,( Frame ) cframe,( Environment ) env,( Globals ) globals ); else return (Flowable)KStream.theEmptyStream;
	}
	public Flowable MatchBindingPair(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		// Given (T, D), it binds CType to T and Dims to D, in that order. These are the names
		// ExecuteRule and Execute later look up. Any other length gives no solutions.
		if( ((int)exp.Length()) == ((int)2) )
		{
			cframe = cframe.addBinding(new Binding( SymbolNames.CType, (Flowable) exp.car )); exp = exp.cdr;
			cframe = cframe.addBinding(new Binding( SymbolNames.Dims, (Flowable) exp.car )); exp = exp.cdr;
			return cframe;
		} else return (Flowable)KStream.theEmptyStream;
	}
	/// <summary>
	/// Calls the GetCompleteName member of Expression with an empty argument list, and returns its
	/// stream unchanged.
	/// </summary>
	public Flowable ExecuteQuery(Environment env,Globals globals) => MUtils.theexecuting( new Compound( (Sexp) SymbolNames.GetCompleteName ,(Compound) Compound.nil ),env.lookupVariable( SymbolNames.Expression ) ).apply(  ( Compound ) Compound.nil,(Flowable) null,globals);
	/// <summary>
	/// Applies IsNull to the one-element list (Type). Each solution goes to ifinternalfunction,
	/// with this object, env and globals captured.
	/// </summary>
	public Flowable ExecuteFlatQuery(Environment env,Globals globals) => env.lookupVariable( SymbolNames.IsNull ).apply( env.lookupVariable( SymbolNames.Type ).cross( ((InternalFunction) Compound.consFunc ),(Flowable) Compound.nil ),(Flowable) null,globals).flatmap( new ifinternalfunction(1866,1865,this,env,globals) );
}
}
