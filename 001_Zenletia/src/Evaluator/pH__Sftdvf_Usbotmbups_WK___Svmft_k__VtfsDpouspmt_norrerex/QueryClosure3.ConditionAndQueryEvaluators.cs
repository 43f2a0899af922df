/*
 * Matches and rewrites s-expression forms. Each matcher returns a Frame of bindings on success or
 * KStream.theEmptyStream on failure, and callers test for failure by comparing against that
 * stream. BindSingleArgument splits a two-element list and passes the second element to
 * ResolveSegment, which unwraps a SegmentAtom. ApplySequence and ApplyArguments then match each
 * list head and hand the remaining elements to a GenericInternalFunction continuation. The leaf
 * checks compare a single argument with an AnalysisConstants value. ResolveQuery picks between two
 * matches on the first property declaration; ExecuteQuery forces its solutions, then assembles a
 * result from the MappedAttributesSymbol and RestSymbol values, which earlier binding steps must
 * have placed in the Environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	public partial class QueryClosure3:ClosureAtom
	{

/// <summary>
/// Applies the StringPredicateSymbol function to a one-element list holding the PropertyNameSymbol
/// value, then feeds each result to an ifinternalfunction continuation built from this closure, env
/// and globals.
/// </summary>
public Flowable EvaluateCondition (Environment env, Globals globals)
 => env.lookupVariable(SymbolAtoms.StringPredicateSymbol).apply(env.lookupVariable(SymbolAtoms.PropertyNameSymbol).cross(Compound.consFunc,Compound.nil),null,globals).flatmap(new ifinternalfunction(3726,3725,this,env,globals));


/// <summary>
/// Returns the extended frame itself as the Flowable, so success is a single frame carrying
/// PropertyNameSymbol bound to exp.
/// </summary>
public Flowable BindExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
 
	{
		{cframe=cframe.addBinding(new Binding(SymbolAtoms.PropertyNameSymbol,exp));
		}
        return cframe;
}


/// <summary>
/// Accepts only a list of exactly two elements. For (a b), a is bound to MappedAttributesSymbol and
/// b goes to ResolveSegment; (a) and (a b c) both yield the empty stream.
/// </summary>
public Flowable BindSingleArgument (Compound exp, Environment env, Globals globals)
 {
			var cframe = (Frame) PairFrame.nil;
			if (exp!=Compound.nil) {cframe=cframe.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol,exp.car));
				exp=exp.cdr;
			}
			else return KStream.theEmptyStream;

			return 
				exp != Compound.nil && exp.cdr == Compound.nil
				?ResolveSegment(exp.car,cframe,env,globals)
				:KStream.theEmptyStream;
		 }


/// <summary>
/// Any value that is not a SegmentAtom fails; a segment is matched through its contained list.
/// </summary>
public Flowable ResolveSegment (Sexp exp, Frame cframe, Environment env, Globals globals)
 {
			switch(exp)
				{
				case SegmentAtom a: return ApplySequence(a.segmentValue(), cframe, env, globals);
				default:
				break;
				}
		 return KStream.theEmptyStream;}


/// <summary>
/// An empty list fails here rather than succeeding. Otherwise the head is matched as a dot functor,
/// and cdr is captured before the flatmap so the continuation receives the remaining elements for
/// each frame the head produces.
/// </summary>
public Flowable ApplySequence (Compound exp, Frame cframe, Environment env, Globals globals)
 
	{
		if (exp!=Compound.nil) 
		{var cdr=exp.cdr;
			return 
				MatchFunctorArgs(exp.car,cframe,env,globals)
				.flatmap(new GenericInternalFunction(this,12,cdr, env,globals));
		}
		else return KStream.theEmptyStream;
}

 /// <summary>
 /// Binds the whole list as the rest segment by passing exp both as the list and as the segment
 /// start.
 /// </summary>
 public Flowable BindAllArguments (Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegment3(exp, exp, cframe, env, globals);
		 }


/// <summary>
/// Wraps exp in a SegmentAtom with a nil tail and binds it to RestSymbol; this always succeeds and
/// returns the new frame.
/// </summary>
public Flowable BindSegment3 (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
 
	=>	(cframe=cframe.addBinding(new Binding(SymbolAtoms.RestSymbol,
						new SegmentAtom(exp,Compound.nil))))
;


/// <summary>
/// wfeFunctorCheckExpression returns null when exp is not a DotSymbol functor form; on success only
/// its argument list (cdr) is matched further.
/// </summary>
public Flowable MatchFunctorArgs (Sexp exp, Frame cframe, Environment env, Globals globals)
 => (exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DotSymbol))!=null
			?ApplyArguments(((Compound)exp).cdr,cframe,env,globals)
			:KStream.theEmptyStream;


/// <summary>
/// Same shape as ApplySequence, but each head must be an IdDeclSymbol form and the continuation is
/// built with selector 11 instead of 12.
/// </summary>
public Flowable ApplyArguments (Compound exp, Frame cframe, Environment env, Globals globals)
 {
			if (exp!=Compound.nil) 
			{var cdr=exp.cdr;
			return 
				MatchFunctorHead(exp.car,cframe,env,globals)
				.flatmap(new GenericInternalFunction(this,11,cdr, env,globals));
			}
			else return KStream.theEmptyStream;
		 }


/// <summary>
/// Succeeds, leaving cframe unchanged, only for a one-element list whose element is equalp to
/// EmptyArrayName.
/// </summary>
public Flowable MatchSingleKeyword (Compound exp, Frame cframe, Environment env, Globals globals)
 {
			switch(exp)
				{
				case var p when 
				p!= Compound.nil && p.cdr == Compound.nil && (p.car.equalp(AnalysisConstants.EmptyArrayName)):
				return cframe; // success !!!
				default:
				break;
				}
		 return KStream.theEmptyStream;}


public Flowable MatchFunctorHead (Sexp exp, Frame cframe, Environment env, Globals globals)
 => (exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.IdDeclSymbol))!=null
			?MatchSingleSymbol(((Compound)exp).cdr,cframe,env,globals)
			:KStream.theEmptyStream;


/// <summary>
/// Succeeds, leaving cframe unchanged, only for a one-element list whose element is equalp to
/// DefaultValueAttributeName.
/// </summary>
public Flowable MatchSingleSymbol (Compound exp, Frame cframe, Environment env, Globals globals)
 {
			switch(exp)
				{
				case var p when 
				p!= Compound.nil && p.cdr == Compound.nil && (p.car.equalp(AnalysisConstants.DefaultValueAttributeName)):
				return cframe; // success !!!
				default:
				break;
				}
		 return KStream.theEmptyStream;}


public Flowable ExecuteQuery (Environment env, Globals globals)
 {
			// ResolveQuery is forced only for its effects; its solutions are discarded before the
			// result is built.
			ResolveQuery(env,globals).forceAllSolutions();
			// Builds the argument list (Segment(append of MappedAttributes), Rest) and applies
			// SelectPropertyAttributesSymbol to it.
			return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol)
				.apply(env.lookupVariable(SymbolAtoms.SegmentSymbol)
					.apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol)
						.cross(Compound.appendFunc,Compound.nil),null,globals)
						.cross(Compound.consFunc,
							env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc,Compound.nil)
						)
				,null, globals);
		}


public Flowable ResolveQuery (Environment env, Globals globals)
 {
			// Only the first property declaration is examined.
			Sexp impliable=env.lookupVariable(SymbolAtoms.PropertyDeclarationsSymbol).getHead();
			Flowable cframe=null;
			var theframe=(Frame)PairFrame.nil;
			{
				// The two matchers are tried in order. The first one that does not return the
				// empty stream decides the branch, and only its first frame is adjoined to env.
				if ((cframe=(MatchSegmentAtom(impliable,theframe,env,globals)))!=KStream.theEmptyStream )
				{
					env=env.adjoin((Frame)cframe.getHead());
					return RunQuery(env,globals);
				}
				else
				if ((cframe=(PassThroughFrame2(impliable,PairFrame.nil,env,globals)))!=KStream.theEmptyStream )
				{
					env=env.adjoin((Frame)cframe.getHead());
					// Builds an argument list for MethodMarkerSymbol: the name is ResetName
					// appended to the current property name, followed by a void marker and empty
					// args. The body is a Seq assigning a NewArray of PropertyType, IntegerZero
					// and Braces to FieldPrefixM plus the property name, followed by public,
					// virtual and an empty embedded-comments segment. The resulting form is passed
					// to the class's SetClassExtraDeclarationsSymbol.
					return 
						MUtils.theexecuting(new Compound(SymbolAtoms.SetClassExtraDeclarationsSymbol,Compound.nil), env.lookupVariable(SymbolAtoms.CurrentClassSymbol)).apply(
							env.lookupVariable(SymbolAtoms.MethodMarkerSymbol).apply(
								env.lookupVariable(SymbolAtoms.StringAppendSymbol).apply(
								AnalysisConstants.ResetName.cross(Compound.consFunc,
							env.lookupVariable(SymbolAtoms.CurrentPropertyNameSymbol).cross(Compound.consFunc,Compound.nil))
						,null,globals).cross(Compound.consFunc,
							env.lookupVariable(SymbolAtoms.VoidMarkerSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc,
						env.lookupVariable(SymbolAtoms.ArgsSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc,
							env.lookupVariable(SymbolAtoms.SeqSymbol).apply(
							env.lookupVariable(SymbolAtoms.AssignPercentSymbol).apply(
							env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(
								env.lookupVariable(SymbolAtoms.StringAppendSymbol).apply(
								AnalysisConstants.FieldPrefixM.cross(Compound.consFunc,
							env.lookupVariable(SymbolAtoms.CurrentPropertyNameSymbol).cross(Compound.consFunc,Compound.nil))
						,null,globals).cross(Compound.consFunc,Compound.nil)
						,null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolAtoms.NewArraySymbol).apply(
							env.lookupVariable(SymbolAtoms.PropertyTypeSymbol).cross(Compound.consFunc,
							AnalysisConstants.IntegerZero.cross(Compound.consFunc,
							env.lookupVariable(SymbolAtoms.BracesSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)
							)
						)
						,null,globals).cross(Compound.consFunc,Compound.nil))
						,null,globals).cross(Compound.consFunc,Compound.nil)
						,null,globals).cross(Compound.consFunc,
						env.lookupVariable(SymbolAtoms.PublicMarkerSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc,
						env.lookupVariable(SymbolAtoms.VirtualSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc,
						env.lookupVariable(SymbolAtoms.EmbeddedCommentsMarkerSymbol).apply(
						env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)
						,null,globals).cross(Compound.consFunc,Compound.nil))))
						)))
						,null,globals).cross(Compound.consFunc,Compound.nil)
						,null,globals);
					// Success !!!
				}
				else
				return Globals.FALSE;
			}
		}


/// <summary>
/// Succeeds without adding bindings by returning the frame it was given.
/// </summary>
public Flowable PassThroughFrame2 (Sexp expr, Frame cframe, Environment env, Globals globals)
 
	=>cframe;

	}
}
