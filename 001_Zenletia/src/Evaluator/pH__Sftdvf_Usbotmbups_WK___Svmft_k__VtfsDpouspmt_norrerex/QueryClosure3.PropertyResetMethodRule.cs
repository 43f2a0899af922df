/*
 * Recognizes a property-set expression whose body is a single seq holding an assign% form, and
 * builds a generated public virtual void method from it, handing that method to
 * SetClassExtraDeclarations on the current class. Matching is a chain of small methods, each
 * checking one functor or list shape and passing the argument list inward. The Match methods
 * return the empty stream on failure and a frame stream on success, and list matches continue
 * through flatmap. EvaluateRule adjoins the first matched frame to the environment before building
 * the method, so the lookups made while building it see the match's bindings.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex {
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	using System;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	public partial class QueryClosure3 : ClosureAtom {
		
		/// <summary>
		/// Takes the head of the value bound to PropertySetSymbol and tries MatchRuleHead, starting
		/// from an empty frame. On a match, the reset method's assignment target is the FieldName
		/// variable. Otherwise WrapFrame supplies the frame, and the target is built by appending
		/// FieldPrefixM to the current property name. Globals.FALSE is returned only when both
		/// branches yield the empty stream.
		/// </summary>
		public Flowable EvaluateRule( Environment  env,  Globals  globals ) {
			// getHead keeps only the first element of whatever the variable holds; any further
			// elements take no part in matching.
			Sexp exp = env.lookupVariable( SymbolAtoms.PropertySetSymbol ).getHead();
			Flowable result;
			Frame cframes;
			cframes = PairFrame.nil;
			// The assignment inside the condition keeps the matched stream in result so that its
			// first frame can be adjoined below; only that first frame is used, and any other
			// matches are dropped.
			if (( result = MatchRuleHead( exp,  cframes,  env,  globals )) != KStream.theEmptyStream ) {
				env = env.adjoin(((Frame)result.getHead()));
				// Reading the nesting inside out: the method name is StringAppend of ResetName and
				// the current property name, with a void return and empty args. The body is a seq
				// of one assign% whose target is id(FieldName) and whose value is three nested dot
				// forms over id(SystemName), DrawingName, SystemColorsName and ControlName. The
				// method is marked public and virtual, with an empty segment of embedded comments.
				// Each list is built by cross with consFunc and ends in Compound.nil.
				return MUtils.theexecuting(new Compound(SymbolAtoms.SetClassExtraDeclarationsSymbol,Compound.nil), env.lookupVariable(SymbolAtoms.CurrentClassSymbol)).apply(env.lookupVariable(SymbolAtoms.MethodMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.StringAppendSymbol).apply(AnalysisConstants.ResetName.cross(Compound.consFunc, env.lookupVariable( SymbolAtoms.CurrentPropertyNameSymbol ).cross(Compound.consFunc, Compound.nil)), null,  globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.VoidMarkerSymbol).apply(Compound.nil, null,  globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ArgsSymbol).apply(Compound.nil, null,  globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.SeqSymbol).apply(env.lookupVariable(SymbolAtoms.AssignPercentSymbol).apply(env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.FieldNameSymbol).cross(Compound.consFunc, Compound.nil), null,  globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.DotMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.DotMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.DotMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(AnalysisConstants.SystemName.cross(Compound.consFunc, Compound.nil), null,  globals).cross(Compound.consFunc, AnalysisConstants.DrawingName.cross(Compound.consFunc, Compound.nil)), null,  globals).cross(Compound.consFunc, AnalysisConstants.SystemColorsName.cross(Compound.consFunc, Compound.nil)), null,  globals).cross(Compound.consFunc, AnalysisConstants.ControlName.cross(Compound.consFunc, Compound.nil)), null,  globals).cross(Compound.consFunc, Compound.nil)), null,  globals).cross(Compound.consFunc, Compound.nil), null,  globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PublicMarkerSymbol).apply(Compound.nil, null,  globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.VirtualSymbol).apply(Compound.nil, null,  globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.EmbeddedCommentsMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Compound.nil, null,  globals).cross(Compound.consFunc, Compound.nil), null,  globals).cross(Compound.consFunc, Compound.nil))))))), null,  globals).cross(Compound.consFunc, Compound.nil), null,  globals);
			}
			else if (( result = WrapFrame( exp,  PairFrame.nil,  env,  globals )) != KStream.theEmptyStream ) {
				env = env.adjoin(((Frame)result.getHead()));
				// This is the same construction as the matched branch except for the assignment
				// target, which is id of StringAppend(FieldPrefixM, current property name);
				// FieldName is not read here.
				return MUtils.theexecuting(new Compound(SymbolAtoms.SetClassExtraDeclarationsSymbol,Compound.nil), env.lookupVariable(SymbolAtoms.CurrentClassSymbol)).apply(env.lookupVariable(SymbolAtoms.MethodMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.StringAppendSymbol).apply(AnalysisConstants.ResetName.cross(Compound.consFunc, env.lookupVariable( SymbolAtoms.CurrentPropertyNameSymbol ).cross(Compound.consFunc, Compound.nil)), null,  globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.VoidMarkerSymbol).apply(Compound.nil, null,  globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ArgsSymbol).apply(Compound.nil, null,  globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.SeqSymbol).apply(env.lookupVariable(SymbolAtoms.AssignPercentSymbol).apply(env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.StringAppendSymbol).apply(AnalysisConstants.FieldPrefixM.cross(Compound.consFunc, env.lookupVariable( SymbolAtoms.CurrentPropertyNameSymbol ).cross(Compound.consFunc, Compound.nil)), null,  globals).cross(Compound.consFunc, Compound.nil), null,  globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.DotMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.DotMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.DotMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(AnalysisConstants.SystemName.cross(Compound.consFunc, Compound.nil), null,  globals).cross(Compound.consFunc, AnalysisConstants.DrawingName.cross(Compound.consFunc, Compound.nil)), null,  globals).cross(Compound.consFunc, AnalysisConstants.SystemColorsName.cross(Compound.consFunc, Compound.nil)), null,  globals).cross(Compound.consFunc, AnalysisConstants.ControlName.cross(Compound.consFunc, Compound.nil)), null,  globals).cross(Compound.consFunc, Compound.nil)), null,  globals).cross(Compound.consFunc, Compound.nil), null,  globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PublicMarkerSymbol).apply(Compound.nil, null,  globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.VirtualSymbol).apply(Compound.nil, null,  globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.EmbeddedCommentsMarkerSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Compound.nil, null,  globals).cross(Compound.consFunc, Compound.nil), null,  globals).cross(Compound.consFunc, Compound.nil))))))), null,  globals).cross(Compound.consFunc, Compound.nil), null,  globals);
			}
			else return  Globals.FALSE ;
			
		}
		
		
		
		/// <summary>
		/// Performs no matching and returns the frame it is given, so the fallback branch in
		/// EvaluateRule depends only on how that frame compares with KStream.theEmptyStream.
		/// </summary>
		public Flowable WrapFrame( Sexp  expr,  Frame  cframe,  Environment  env,  Globals  globals ) {
			return  cframe ;
		}
		
		
		/// <summary>
		/// Accepts only a SetPropertySymbol form; its argument list, not the whole form, goes to
		/// MatchBody.
		/// </summary>
		public Flowable MatchRuleHead( Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals ) {
			if (( exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolAtoms.SetPropertySymbol )) != null )
				return  MatchBody((( Compound ) exp).cdr, cframe, env, globals) ;
			else
				return  KStream.theEmptyStream ;
			
		}
		
		
		/// <summary>
		/// Matches the first argument with MatchHeadTerm and passes each resulting frame through
		/// flatmap into a GenericInternalFunction carrying the remaining arguments, env and
		/// globals. An empty argument list fails rather than matching.
		/// </summary>
		public Flowable MatchBody( Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals ) {
			if ( exp != Compound.nil ){
				return  MatchHeadTerm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 38, new System.Object[]{exp.cdr, env, globals})) ;
			}
			else
				return  KStream.theEmptyStream ;
			
		}
		
		
		/// <summary>
		/// Binds all of exp, whatever its contents, as a segment under EmbeddedCommentsSymbol;
		/// nothing here can make the match fail.
		/// </summary>
		public Flowable BindRest( Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals ) {
			return  BindSegment4(exp, exp, cframe, env, globals) ;
		}
		
		
		public Flowable BindSegment4( Compound  exp,  Compound  iseg,  Frame  cframe,  Environment  env,  Globals  globals ) {
			// The SegmentAtom spans from exp to Compound.nil, covering the whole remaining list.
			return  cframe.addBinding(new Binding( SymbolAtoms.EmbeddedCommentsSymbol,new SegmentAtom(exp, Compound.nil))) ;
		}
		
		
		/// <summary>
		/// The first argument of the property-set form must be a SeqSymbol form.
		/// </summary>
		public Flowable MatchHeadTerm( Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals ) {
			if (( exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolAtoms.SeqSymbol )) != null )
				return  MatchSingleHead((( Compound ) exp).cdr, cframe, env, globals) ;
			else
				return  KStream.theEmptyStream ;
			
		}
		
		
		public Flowable MatchSingleHead( Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals ) {
			// Requires exactly one element: for example, (seq a) passes, while (seq) and (seq a b)
			// give the empty stream.
			if ( exp != Compound.nil  &&  exp.cdr == Compound.nil )
				return  MatchTail(exp.car, cframe, env, globals) ;
			else
				return  KStream.theEmptyStream ;
			
		}
		
		
		public Flowable MatchTail( Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals ) {
			// The single seq element must be an AssignPercentSymbol form.
			if (( exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolAtoms.AssignPercentSymbol )) != null )
				return  MatchList((( Compound ) exp).cdr, cframe, env, globals) ;
			else
				return  KStream.theEmptyStream ;
			
		}
		
		
		/// <summary>
		/// The first assign% argument goes to MatchSingleVariable, and the frames it yields
		/// continue with the rest of the arguments through flatmap. An assign% with no arguments
		/// fails.
		/// </summary>
		public Flowable MatchList( Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals ) {
			if ( exp != Compound.nil ){
				return  MatchSingleVariable(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 37, new System.Object[]{exp.cdr, env, globals})) ;
			}
			else
				return  KStream.theEmptyStream ;
			
		}
		
		
		/// <summary>
		/// Accepts a list of exactly one item and matches that item with MatchPredicate; an empty
		/// or longer list gives the empty stream.
		/// </summary>
		public Flowable MatchSingleItem( Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals ) {
			if ( exp != Compound.nil  &&  exp.cdr == Compound.nil )
				return  MatchPredicate(exp.car, cframe, env, globals) ;
			else
				return  KStream.theEmptyStream ;
			
		}
		
		
		public Flowable MatchPredicate( Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals ) {
			// Requires an IdMarkerSymbol form and passes on its argument list.
			if (( exp = WfeHelper.wfeFunctorCheckExpression( exp,  SymbolAtoms.IdMarkerSymbol )) != null )
				return  MatchLiteral2((( Compound ) exp).cdr, cframe, env, globals) ;
			else
				return  KStream.theEmptyStream ;
			
		}
		
		
		public Flowable MatchLiteral2( Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals ) {
			// Succeeds only when the id holds a single argument equal, by equalp, to ValueName,
			// and then returns cframe without adding bindings. For example, id(ValueName) passes,
			// while id() or id(ValueName, x) fails.
			if ( exp != Compound.nil  &&  exp.cdr == Compound.nil  &&  exp.car.equalp( AnalysisConstants.ValueName ) )
				return  cframe ;
			else
				return  KStream.theEmptyStream ;
			
		}
	}
}
