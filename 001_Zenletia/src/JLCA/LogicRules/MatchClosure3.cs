/*
 * Rule bodies are implemented as one closure object. Its apply method picks a body by closureid,
 * and labelled branches resume through ifmethod and call. Bodies 0, 1, 2 and 4 take no arguments
 * and body 3 takes exactly one; when the arguments do not fit, the result is the operator symbol,
 * an empty stream or an exception. The main path runs from MatchSequence through MatchClause into
 * a pattern matcher, MatchHead down to BindSegment. That matcher walks an Epair term and a segment
 * of classes, binding OriginClassName, CurrentClass, S1, OuterClassName and S2 in a Frame. Each
 * candidate split of the segment is checked with StInherits before it is kept, and further splits
 * come lazily through interleaved promises, with KStream.theEmptyStream meaning no match.
 */
namespace Zenletia.JLCA.LogicRules{ 
		/// <summary>
		/// Each instance holds an environment, given to the base ClosureAtom, and a closureid. The
		/// same object is also the target of the ifinternalfunction, GenericInternalFunction and
		/// GenericPromise callbacks built below, which route back into ifmethod or call by their
		/// label.
		/// </summary>
		public class  MatchClosure3:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
			/// <summary>
			/// Runs the branch named by label. Labels come in the pairs handed to
			/// ifinternalfunction. Branches 1735, 1733, 1731, 1729 and 1727 form a cascade started
			/// by MatchSuffix: each compares ContextClassification with one kind of name and leads
			/// either to a handle lookup for Name or to the next comparison, with 1725 (FALSE) at
			/// the end. A label not listed leaves result null.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod( int label,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				switch(label)
				{
				// Branch 1741, paired with 1742 in MatchTopLevel, leaves EnclosingInstanceList
				// untouched and only yields TRUE.
				case 1741: 
					result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				   break;
				// Branch 1742 calls CalcEnclosingInstanceList with no arguments and stores the
				// result with setVariable. This is why MatchTopLevel's later lookup returns the
				// computed list.
				case 1742: 
					result = env.setVariable(SymbolCatalog.EnclosingInstanceList,env.lookupVariable(SymbolCatalog.CalcEnclosingInstanceList).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals));
				   break;
				// Branch 1739 of MatchSequence yields nil without running MatchClause.
				case 1739: 
					result = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				   break;
				// Branch 1740 of MatchSequence runs the full Epair and segment match.
				case 1740: 
					result = 		MatchClause(env,globals);
				   break;
				// Branch 1737 of MatchClause. It runs in the env that already holds the match
				// frame, so S1 is the segment bound by MatchSegmentRest. A new closure 3 over this
				// env is given to MapSegment with S1, and the mapped list is joined onto the
				// StringAppend arguments with appendFunc rather than consFunc. Closure 3 returns
				// DotEnclosingInstanceName for any single argument. So if S1 covers two classes
				// and MapSegment maps each one, StringAppend gets EnclosingInstanceName followed
				// by two DotEnclosingInstanceName values.
				case 1737: 
					result = env.lookupVariable(SymbolCatalog.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(              InteropConstants.EnclosingInstanceName))   .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.MapSegment).apply((new MatchClosure3( 3  ,env,globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.S1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))    ,null,globals)    .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))    ,null,globals);
				   break;
				// Branch 1738 of MatchClause returns the OriginClassName that MatchPair bound to
				// the first Epair argument.
				case 1738: 
					result = env.lookupVariable(SymbolCatalog.OriginClassName);
				   break;
				// Second comparison of the cascade, against TypeName; its pair is 1734 (type
				// handle) and 1733 (next comparison).
				case 1735: 
					result = env.lookupVariable(SymbolCatalog.EqualPredicate).apply( env.lookupVariable(SymbolCatalog.ContextClassification).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.TypeName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))    ,null,globals) .flatmap(new    Zenletia.Kablok.Runtime.utils.ifinternalfunction(1734,1733,this,env,globals));
				   break;
				// Branch 1736 of MatchSuffix looks up a package handle for Name.
				case 1736: 
					result = env.lookupVariable(SymbolCatalog.StGetPackageHandle).apply( env.lookupVariable(SymbolCatalog.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)    ,null,globals);
				   break;
				// Comparison against ExpressionName; its pair is 1732 (variable handle) and 1731
				// (next comparison).
				case 1733: 
					result = env.lookupVariable(SymbolCatalog.EqualPredicate).apply( env.lookupVariable(SymbolCatalog.ContextClassification).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.ExpressionName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))    ,null,globals) .flatmap(new    Zenletia.Kablok.Runtime.utils.ifinternalfunction(1732,1731,this,env,globals));
				   break;
				// Type handle lookup for Name, reached from 1735.
				case 1734: 
					result = env.lookupVariable(SymbolCatalog.StGetTypeHandle).apply( env.lookupVariable(SymbolCatalog.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)    ,null,globals);
				   break;
				// Comparison against MethodName; its pair is 1730 (method handle) and 1729 (next
				// comparison).
				case 1731: 
					result = env.lookupVariable(SymbolCatalog.EqualPredicate).apply( env.lookupVariable(SymbolCatalog.ContextClassification).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.MethodName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))    ,null,globals) .flatmap(new    Zenletia.Kablok.Runtime.utils.ifinternalfunction(1730,1729,this,env,globals));
				   break;
				// Variable handle lookup for Name, reached from 1733.
				case 1732: 
					result = env.lookupVariable(SymbolCatalog.StGetVarHandle).apply( env.lookupVariable(SymbolCatalog.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)    ,null,globals);
				   break;
				// Comparison against ConstructorName; its pair is 1728 (constructor handle) and
				// 1727 (next comparison).
				case 1729: 
					result = env.lookupVariable(SymbolCatalog.EqualPredicate).apply( env.lookupVariable(SymbolCatalog.ContextClassification).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.ConstructorName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))    ,null,globals) .flatmap(new    Zenletia.Kablok.Runtime.utils.ifinternalfunction(1728,1727,this,env,globals));
				   break;
				// Method handle lookup. Unlike the package, type and variable lookups, it passes
				// ParametersList as a second argument after Name.
				case 1730: 
					result = env.lookupVariable(SymbolCatalog.StGetMethodHandle).apply( env.lookupVariable(SymbolCatalog.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.ParametersList).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))    ,null,globals);
				   break;
				// Last comparison, against AmbiguousName; its pair is 1726 (ambiguous handle) and
				// 1725 (FALSE).
				case 1727: 
					result = env.lookupVariable(SymbolCatalog.EqualPredicate).apply( env.lookupVariable(SymbolCatalog.ContextClassification).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.AmbiguousName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))    ,null,globals) .flatmap(new    Zenletia.Kablok.Runtime.utils.ifinternalfunction(1726,1725,this,env,globals));
				   break;
				// Constructor handle lookup, also given Name and ParametersList.
				case 1728: 
					result = env.lookupVariable(SymbolCatalog.StGetConstructorHandle).apply( env.lookupVariable(SymbolCatalog.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.ParametersList).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))    ,null,globals);
				   break;
				// End of the cascade, reached only from 1727; yields FALSE.
				case 1725: 
					result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				   break;
				// Ambiguous handle lookup for Name, reached from 1727.
				case 1726: 
					result = env.lookupVariable(SymbolCatalog.StGetAmbiguousHandle).apply( env.lookupVariable(SymbolCatalog.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)    ,null,globals);
				   break;
				}
				return result;
			}
			
			/// <summary>
			/// Compares EnclosingInstanceList with the MinusOne constant; through branches 1742 and
			/// 1741 it either fills the list from CalcEnclosingInstanceList or leaves it. The test
			/// stream's own result is thrown away. forceAllSolutions is called so that its
			/// branches, including any setVariable, run before the variable is read on the return
			/// line.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopLevel(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{ env.lookupVariable(SymbolCatalog.EqualPredicate).apply( env.lookupVariable(SymbolCatalog.EnclosingInstanceList).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(              InteropConstants.MinusOne))   .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))    ,null,globals) .flatmap(new    Zenletia.Kablok.Runtime.utils.ifinternalfunction(1742,1741,this,env,globals)) .forceAllSolutions() ;
			return env.lookupVariable(SymbolCatalog.EnclosingInstanceList); }
			/// <summary>
			/// Applies SegmentIncludesPredicate to ContextClassification and a Segment built from
			/// MethodName, ExpressionName and AmbiguousName. It continues at 1740 (MatchClause) or
			/// 1739 (nil).
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{ return  env.lookupVariable(SymbolCatalog.SegmentIncludesPredicate).apply( env.lookupVariable(SymbolCatalog.ContextClassification).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.MethodName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.ExpressionName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.AmbiguousName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))    ,null,globals) .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))    ,null,globals) .flatmap(new    Zenletia.Kablok.Runtime.utils.ifinternalfunction(1740,1739,this,env,globals));
			 }
			/// <summary>
			/// Builds the term Epair(GetLeftSide(GetCompleteName()), InnerClassStackComplete) and
			/// matches it with MatchHead, starting from an empty frame. On success, the first frame
			/// is adjoined to env, StIsStatic is applied to GetHandle(), and the test chooses 1738
			/// or 1737. If MatchHead gives theEmptyStream, SkipMatch is tried and gives nil; if
			/// that too is empty, the result is FALSE.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{ Zenletia.Kablok.Runtime.parser.sexpressions.Sexp vals =  env.lookupVariable(SymbolCatalog.Epair).apply( env.lookupVariable(SymbolCatalog.GetLeftSide).apply( env.lookupVariable(SymbolCatalog.GetCompleteName).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals) .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)    ,null,globals) .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.InnerClassStackComplete).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))    ,null,globals) .getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame vframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// Only the first frame of the match stream is used here, so the further splits
				// that MatchSegmentRest offers through its promise are not requested.
				if((matchresult = MatchHead(vals,vframe,env,globals))    !=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
				return env.lookupVariable(SymbolCatalog.StIsStatic).apply(env.lookupVariable(SymbolCatalog.GetHandle).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals) .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)    ,null,globals) .flatmap(new    Zenletia.Kablok.Runtime.utils.ifinternalfunction(1738,1737,this,env,globals));
				}
				else
				if((matchresult = SkipMatch(vals,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))    !=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
				 return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			/// <summary>
			/// Accepts any expression, binds nothing and returns cframe as it came in.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipMatch(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
		 		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
				return cframe; }
			/// <summary>
			/// Checks that exp is a list of exactly one element and binds XSymbol to that element
			/// in a new frame. For example, (a) gives a frame with XSymbol bound to a, while nil
			/// and (a b) both give theEmptyStream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
		 		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil    &&        exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil    ){
				fframe=fframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car)));
				return fframe;
				}
				else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			/// <summary>
			/// Returns the constant DotEnclosingInstanceName whatever env holds, so the XSymbol
			/// binding made for body 3 does not change the result.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{ return InteropConstants.DotEnclosingInstanceName; }
			/// <summary>
			/// Succeeds only when WfeHelper.wfeFunctorCheckExpression gives a non-null result for
			/// functor Epair. That result is treated as a Compound and its argument list (the cdr)
			/// goes to MatchPair; otherwise theEmptyStream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
		 		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
				if(  (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,               SymbolCatalog.Epair))!=null) return 
				 	MatchPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
				else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			/// <summary>
			/// Expects exactly two arguments. It binds OriginClassName to the first, then requires
			/// exactly one more element, which goes to MatchSegmentItem. For example, (A seg) binds
			/// OriginClassName to A and passes seg on, while () or (A) or (A seg extra) give
			/// theEmptyStream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPair(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
		 		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil    ){
				cframe=cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OriginClassName, exp.car)));
				exp=exp.cdr;
				}
				else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil    &&        exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil    ) return 
				 	MatchSegmentItem(exp.car,cframe,env,globals);
				else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			/// <summary>
			/// The second Epair argument must be a SegmentAtom; its segmentValue list is matched by
			/// MatchSegmentList, and any other kind of value fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItem(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
		 		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
				if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)return MatchSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
				else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			/// <summary>
			/// Binds CurrentClass to the first element and passes the rest to MatchSegmentRest,
			/// both as the scan position and as the start of S1. For [C0, C1, C2], CurrentClass is
			/// C0 and the scan starts at [C1, C2]; an empty segment fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
		 		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil    ){
				cframe=cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CurrentClass, exp.car)));
				exp=exp.cdr;
				}
				else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				return MatchSegmentRest(exp,exp,cframe,env,globals); }
			/// <summary>
			/// Produces every split of the list into S1, one element bound to OuterClassName and
			/// S2, from left to right. S1 spans from iseg up to the current position exp, so it
			/// starts empty and grows by one element at each position that fails. When MatchItems
			/// succeeds, its frames are interleaved with a promise that restarts the search one
			/// position further on.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
		 		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
				// upframe is the frame before this call's S1 binding. The promise resumes from it
				// so the next call binds S1 afresh instead of adding a second S1 binding on top of
				// this one.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame upframe=cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
				// segframe starts as an empty span, with start and end both at exp; setEnd in the
				// loop header moves its end each time exp advances.
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segframe = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
				cframe=cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1Symbol, segframe)));
				// Trace with iseg = exp = [C1, C2]: at C1 S1 is empty. If that fails, exp becomes
				// [C2] and setEnd makes S1 cover C1. If that fails too, exp becomes nil and the
				// loop ends.
				for(; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp=exp.cdr, segframe.setEnd(exp))
				if((matchresult = MatchItems(exp,cframe,env,globals))    !=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return 
				 matchresult.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{exp, iseg, upframe, env, globals})))    ;
				// Reached only once exp is nil, so MatchItems gives theEmptyStream here.
				return MatchItems(exp,cframe,env,globals); }
			/// <summary>
			/// Tries the first element of exp as OuterClassName. BindExpression adds the binding,
			/// and CheckMatchResult keeps the frame only if ConsumeMatch accepts it. Each kept
			/// frame goes through call label 1 to MatchSegmentStart with the elements after that
			/// one. An empty list gives theEmptyStream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItems(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
		 		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil    ) return 
				 	CheckMatchResult(BindExpression(exp.car,cframe,env,globals),env,globals) .flatmap(new    Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}))    ;
				else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			/// <summary>
			/// Starts the trailing segment at exp, so S2 takes every element after the one bound to
			/// OuterClassName.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStart(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
		 		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
				return BindSegment(exp,exp,cframe,env,globals); }
			/// <summary>
			/// Binds S2 to a SegmentAtom running from exp to nil, the whole remaining list. For
			/// [C2], S2 covers C2; for nil, S2 is an empty segment and the frame is still returned,
			/// so a match on the last element succeeds.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
		 		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
				return cframe=cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2Symbol,  new    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))    ); }
			/// <summary>
			/// Filters a candidate frame by running ConsumeMatch in env extended with it.
			/// matchresult is cast straight to Frame, so callers pass the frame itself, as
			/// BindExpression returns it.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMatchResult(
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, 
		 		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
				if(matchresult  ==                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				result=ConsumeMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				// In the lines below each else binds to the nearest if. A singleton answer keeps
				// the frame unless it is FALSE and otherwise gives theEmptyStream. Only a
				// non-singleton answer reaches the flatmap through call label 0, which repeats the
				// frame once for each answer that is not FALSE.
				if(result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				if(result.isSingletonStream()) if(result!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result=matchresult;
				else result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else result=result.flatmap(new    Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{matchresult}))    ;
				return result; }
			/// <summary>
			/// Applies StInherits to the type handles of OuterClassName and OriginClassName, in
			/// that order. Both are read from env, so this must run where the frames from MatchPair
			/// and BindExpression are adjoined.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsumeMatch(
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{ return  env.lookupVariable(SymbolCatalog.StInherits).apply(env.lookupVariable(SymbolCatalog.StGetTypeHandle).apply(env.lookupVariable(SymbolCatalog.OuterClassName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)    ,null,globals) .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.StGetTypeHandle).apply(env.lookupVariable(SymbolCatalog.OriginClassName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)    ,null,globals) .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))    ,null,globals);
			 }
			/// <summary>
			/// Binds OuterClassName to the candidate element and returns the frame itself as the
			/// Flowable.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
		 		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
				cframe=cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OuterClassName, exp)));
				return cframe; }
			/// <summary>
			/// Builds a callable from a GetHandle call form and Self with MUtils.theexecuting,
			/// applies it with no arguments, and passes the result to StGetType.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteMatch(
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{ return  env.lookupVariable(SymbolCatalog.StGetType).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting((new    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( SymbolCatalog.GetHandle,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))    ,env.lookupVariable(SymbolCatalog.Self))   .apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals) .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)    ,null,globals); }
			/// <summary>
			/// Compares ContextClassification with PackageName and continues at 1736 (package
			/// handle for Name) or 1735, the start of the remaining cascade in ifmethod.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuffix(
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{ return  env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.ContextClassification).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.PackageName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))    ,null,globals) .flatmap(new    Zenletia.Kablok.Runtime.utils.ifinternalfunction(1736,1735,this,env,globals)); }
			 /// <summary>
			 /// Resumes continuations that this class created. state holds the values the creator
			 /// captured, and arg is the stream element being passed on.
			 /// </summary>
			 public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			 {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				switch(label)
				{
				// Label 0, from CheckMatchResult: state[0] is the candidate frame, passed on for
				// any answer except FALSE and dropped for FALSE.
				case 0: 
					if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE    ) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[ 0];
				   else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				   break;
				// Label 1, from MatchItems: state is {elements after the matched one, env,
				// globals} and arg is the frame that passed CheckMatchResult. Continuing binds S2.
				case 1: 
				result = MatchSegmentStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[ 2])    ;
				   break;
				// Label 2, from the promise in MatchSegmentRest: state is {matched position, iseg,
				// upframe, env, globals}. Taking cdr moves the search one element on while S1
				// still begins at iseg.
				case 2: 
				result = MatchSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[ 4])    ;
				   break;
				}
				return result;
			}
		/// <summary>
		/// Chooses which body apply runs; set once by the constructor. The apply switch handles
		/// values 0 to 4, and branch 1737 of ifmethod creates body 3.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// env goes to the base class and is the environment the apply bodies adjoin frames to;
		/// globals is not kept, since apply receives its own.
		/// </summary>
		public MatchClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  
				Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		 
			/// <summary>
			/// Dispatches on closureid. Each body first checks its argument list, then runs its
			/// method in env extended with the frame from that check. rframe is set to
			/// theEmptyStream when the arguments do not fit, which sends control to the fallback
			/// after the switch.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
		 		Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= null;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rframe= null;
				switch(closureid)
				{
				case 3: 
				// Body 3 takes one argument, binds it to XSymbol and returns MatchSuccess; it is
				// the mapper used by branch 1737.
				rframe = BindSingleElement(args,env, globals);
				if(rframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)  result= MatchSuccess(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rframe.getHead()), globals);
				break;
				case 4: 
				// Bodies 4, 2, 1 and 0 accept only an empty argument list and run in env extended
				// with an empty frame.
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil    ){
				rframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				result= MatchTopLevel(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rframe.getHead()), globals);
				}
				else rframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
				case 2: 
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil    ){
				rframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				result= MatchSequence(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rframe.getHead()), globals);
				}
				else rframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
				case 1: 
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil    ){
				rframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				result= ExecuteMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rframe.getHead()), globals);
				}
				else rframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
				case 0: 
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil    ){
				rframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				result= MatchSuffix(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rframe.getHead()), globals);
				}
				else rframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
				}
				// Fallback when the arguments did not fit. CallXOperator gives no solutions, and a
				// SymbolAtom exp is returned as the value. Any other exp raises
				// UnknownErrorException with the text of exp, or "Out of the language" when exp is
				// null.
				if(rframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if(exp == SymbolCatalog.CallXOperator)  result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) result =exp;
				else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp==null)? "Out of the language":exp.ToString());
				return result;
			}
 
	}
}
