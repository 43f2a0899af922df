/*
 * Implements query and filter steps of QueryClosure on the runtime's stream evaluator. Each method
 * looks up functions and values by symbol in the environment, builds argument lists as streams,
 * applies the functions, and hands the results to flatmap continuations that carry this closure,
 * env and globals. Several methods share the Temp variable: one block computes a stream, stores it
 * under Temp and forces all its solutions, then a later step reads Temp back and tests it with
 * IsNull, so the store must come first. RunQuery drives MatchAssertion, which tries SearchFrames
 * and falls back to BindFrame.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex {
	public partial class QueryClosure:ClosureAtom {
		/// <summary>
		/// Takes a condition that has already been evaluated. Only the identical FALSE object
		/// starts the extra check; any other non-symbolic value is returned unchanged as the result
		/// stream.
		/// </summary>
		public Flowable NegateCondition(Sexp arg,Environment env,Globals globals) {
			// A symbolic condition is rejected here rather than evaluated further, so callers must
			// pass a reduced value.
			if(arg.symbolicP( ))throw new UnknownErrorException("Condition not reducible to constant");
			else if(arg == (Sexp)Globals.FALSE) {
				var temp1=env.lookupVariable(SymbolCatalog.GreaterThanSymbol);
				var temp2=env.lookupVariable(SymbolCatalog.SegmentLengthSymbol);
				var temp3=env.lookupVariable(SymbolCatalog.InnerClassStackSymbol);
				// Wrapping a value with cross against consFunc and nil builds a one-element
				// argument list, here (InnerClassStack).
				var temp4=temp3.cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil);
				var temp5=temp2.apply(temp4,null,globals);
				var temp6=((Sexp)Keywords.LengthKeyword).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil);
				// Consing the SegmentLength results onto (LengthKeyword) gives the two-argument
				// list (length-result, LengthKeyword) passed to GreaterThan.
				var temp7=temp5.cross((InternalFunction)Compound.consFunc,temp6);
				var temp8=temp1.apply(temp7,null,globals);
				// Every solution of the comparison goes to continuation 100, which gets env and
				// globals through its object array.
				var temp9=temp8.flatmap(new GenericInternalFunction(this,100,new object[]{env,globals}));
				return temp9;
			} else {
				var temp10=arg;
				return temp10;
			}
		}

		/// <summary>
		/// Returns FALSE when given FALSE and otherwise returns arg, so any non-symbolic input
		/// comes back as the same value.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg,Environment env,Globals globals) {
			if(arg.symbolicP( ))throw new UnknownErrorException("Condition not reducible to constant");
			else if(arg == (Sexp)Globals.FALSE) {
				var temp19=Globals.FALSE;
				return temp19;
			} else {
				var temp20=arg;
				return temp20;
			}
		}

		/// <summary>
		/// Tests Inherits(GetTypeHandle(CurrentClassName), JavaLangThreadHandle), passes each
		/// result through a continuation, and then runs a second continuation on IsNull of the
		/// stored outcome.
		/// </summary>
		public Flowable AssertFact(Environment env,Globals globals) {
			{
				var temp21=env.lookupVariable(SymbolCatalog.InheritsSymbol);
				var temp22=env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol);
				var temp23=env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol);
				var temp24=temp23.cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil);
				var temp25=temp22.apply(temp24,null,globals);
				var temp26=env.lookupVariable(SymbolCatalog.JavaLangThreadHandleSymbol);
				var temp27=temp26.cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil);
				var temp28=temp25.cross((InternalFunction)Compound.consFunc,temp27);
				var temp29=temp21.apply(temp28,null,globals);
				var temp30=temp29.flatmap(new ifinternalfunction(420,419,this,env,globals));
				// Uses defineVariable, so Temp is created in the current environment, whereas
				// ApplyRules and ExecuteQueryChain assign it with setVariable.
				var temp31=(Sexp)env.defineVariable(SymbolCatalog.TempSymbol,temp30);
				// Forcing every solution here makes sure the whole stream has been evaluated
				// before Temp is read again below.
				temp31.forceAllSolutions( );
			}
			// IsNull is applied to the one-element list (Temp), and its result decides which
			// branch continuation 454/453 takes.
			var temp40=env.lookupVariable(SymbolCatalog.IsNullSymbol);
			var temp41=env.lookupVariable(SymbolCatalog.TempSymbol);
			var temp43=temp41.cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil);
			var temp45=temp40.apply(temp43,null,globals);
			var temp46=temp45.flatmap(new ifinternalfunction(454,453,this,env,globals));
			return temp46;
		}

		/// <summary>
		/// Follows the same pattern as AssertFact, but with ComMsDllCallbackHandle as the second
		/// Inherits argument and two continuations chained before the result is stored.
		/// </summary>
		public Flowable ApplyRules(Environment env,Globals globals) {
			{
				var temp48=env.lookupVariable(SymbolCatalog.InheritsSymbol);
				var temp49=env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol);
				var temp50=env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol);
				var temp52=temp50.cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil);
				var temp53=temp49.apply(temp52,null,globals);
				var temp54=env.lookupVariable(SymbolCatalog.ComMsDllCallbackHandleSymbol);
				var temp56=temp54.cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil);
				var temp58=temp53.cross((InternalFunction)Compound.consFunc,temp56);
				var temp62=temp48.apply(temp58,null,globals);
				var temp63=temp62.flatmap(new ifinternalfunction(434,433,this,env,globals));
				var temp64=temp63.flatmap(new ifinternalfunction(436,435,this,env,globals));
				// setVariable assigns an existing Temp binding, so Temp has to be reachable from
				// env when this runs.
				var temp65=env.setVariable(SymbolCatalog.TempSymbol,temp64);
				temp65.forceAllSolutions( );
			}
			var temp69=env.lookupVariable(SymbolCatalog.IsNullSymbol);
			var temp70=env.lookupVariable(SymbolCatalog.TempSymbol);
			var temp72=temp70.cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil);
			var temp74=temp69.apply(temp72,null,globals);
			var temp75=temp74.flatmap(new ifinternalfunction(452,451,this,env,globals));
			return temp75;
		}

		/// <summary>
		/// Applies SegmentIncludes to (Abstract(), Modifiers), pipes the result through four
		/// continuations in order, stores the outcome in Temp, and then tests it with IsNull.
		/// </summary>
		public Flowable ExecuteQueryChain(Environment env,Globals globals) {
			{
				var temp77=env.lookupVariable(SymbolCatalog.SegmentIncludesSymbol);
				var temp78=env.lookupVariable(SymbolCatalog.AbstractSymbol);
				// Abstract is called with the empty list, so it runs with no arguments before its
				// result becomes the first SegmentIncludes argument.
				var temp79=temp78.apply((Compound)Compound.nil,null,globals);
				var temp80=env.lookupVariable(SymbolCatalog.ModifiersSymbol);
				var temp82=temp80.cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil);
				var temp84=temp79.cross((InternalFunction)Compound.consFunc,temp82);
				var temp88=temp77.apply(temp84,null,globals);
				var temp89=temp88.flatmap(new ifinternalfunction(442,441,this,env,globals));
				var temp90=temp89.flatmap(new ifinternalfunction(444,443,this,env,globals));
				var temp91=temp90.flatmap(new ifinternalfunction(446,445,this,env,globals));
				var temp92=temp91.flatmap(new ifinternalfunction(448,447,this,env,globals));
				var temp93=env.setVariable(SymbolCatalog.TempSymbol,temp92);
				temp93.forceAllSolutions( );
			}
			var temp96=env.lookupVariable(SymbolCatalog.IsNullSymbol);
			var temp97=env.lookupVariable(SymbolCatalog.TempSymbol);
			var temp99=temp97.cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil);
			var temp101=temp96.apply(temp99,null,globals);
			var temp102=temp101.flatmap(new ifinternalfunction(450,449,this,env,globals));
			return temp102;
		}

		/// <summary>
		/// On the FALSE object, checks Inherits(ClassHandle, GetTypeHandle(OtherKeyword)) and
		/// continues with continuation 98; any other non-symbolic argument is returned as is.
		/// </summary>
		public Flowable NegateQuery(Sexp arg,Environment env,Globals globals) {
			if(arg.symbolicP( ))throw new UnknownErrorException("Condition not reducible to constant");
			else if(arg == (Sexp)Globals.FALSE) {
				var temp103=env.lookupVariable(SymbolCatalog.InheritsSymbol);
				var temp104=env.lookupVariable(SymbolCatalog.ClassHandleSymbol);
				var temp105=env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol);
				var temp108=((Sexp)Keywords.OtherKeyword).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil);
				var temp109=temp105.apply(temp108,null,globals);
				var temp111=temp109.cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil);
				var temp115=temp104.cross((InternalFunction)Compound.consFunc,temp111);
				var temp117=temp103.apply(temp115,null,globals);
				var temp118=temp117.flatmap(new GenericInternalFunction(this,98,new object[]{env,globals}));
				var temp119=temp118;
				return temp119;
			} else {
				var temp120=arg;
				return temp120;
			}
		}

		/// <summary>
		/// Same as NegateQuery except that NegatedKeyword is passed to GetTypeHandle and the result
		/// goes to continuation 97.
		/// </summary>
		public Flowable NegateSimpleQuery(Sexp arg,Environment env,Globals globals) {
			if(arg.symbolicP( ))throw new UnknownErrorException("Condition not reducible to constant");
			else if(arg == (Sexp)Globals.FALSE) {
				var temp121=env.lookupVariable(SymbolCatalog.InheritsSymbol);
				var temp122=env.lookupVariable(SymbolCatalog.ClassHandleSymbol);
				var temp123=env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol);
				var temp126=((Sexp)Keywords.NegatedKeyword).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil);
				var temp127=temp123.apply(temp126,null,globals);
				var temp129=temp127.cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil);
				var temp133=temp122.cross((InternalFunction)Compound.consFunc,temp129);
				var temp135=temp121.apply(temp133,null,globals);
				var temp136=temp135.flatmap(new GenericInternalFunction(this,97,new object[]{env,globals}));
				var temp137=temp136;
				return temp137;
			} else {
				var temp138=arg;
				return temp138;
			}
		}

		/// <summary>
		/// Like ReduceCondition, hands back FALSE for FALSE and arg otherwise, so the non-symbolic
		/// input is passed through.
		/// </summary>
		public Flowable ReduceSimpleQuery(Sexp arg,Environment env,Globals globals) {
			if(arg.symbolicP( ))throw new UnknownErrorException("Condition not reducible to constant");
			else if(arg == (Sexp)Globals.FALSE) {
				var temp139=Globals.FALSE;
				return temp139;
			} else {
				var temp140=arg;
				return temp140;
			}
		}

		/// <summary>
		/// Sets IsServlet to TRUE and immediately reads it back, so the continuation always
		/// receives TRUE unless the setVariable step changes the value.
		/// </summary>
		public Flowable BeginSession(Environment env,Globals globals) {
			{
				var temp142=(Flowable)Globals.TRUE;
				var temp143=env.setVariable(SymbolCatalog.IsServletSymbol,temp142);
				temp143.forceAllSolutions( );
			}
			var temp147=env.lookupVariable(SymbolCatalog.IsServletSymbol);
			var temp148=temp147.flatmap(new ifinternalfunction(440,439,this,env,globals));
			return temp148;
		}

		/// <summary>
		/// Calls SetIsJspOrServlet with TRUE on the current class, records CurrentClassName as
		/// ServletClass, stores the MatchAssertion outcome as DirectServlet, and then branches on
		/// it.
		/// </summary>
		public Flowable RunQuery(Environment env,Globals globals) {
			{
				var temp149=env.lookupVariable(SymbolCatalog.CurrentClassSymbol);
				// MUtils.theexecuting pairs the call form (SetIsJspOrServlet) with CurrentClass,
				// and the callable it returns is applied to the argument list (TRUE).
				var temp150=MUtils.theexecuting(new Compound((Sexp)SymbolCatalog.SetIsJspOrServletSymbol,(Compound)Compound.nil),temp149);
				var temp153=((Sexp)Globals.TRUE).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil);
				var temp155=temp150.apply(temp153,null,globals);
				temp155.forceAllSolutions( );
			}
			{
				var temp160=env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol);
				var temp164=env.setVariable(SymbolCatalog.ServletClassSymbol,temp160);
				temp164.forceAllSolutions( );
			}
			// The TRUE or FALSE from MatchAssertion becomes DirectServlet, which the final
			// continuation receives after the forced define.
			var temp173=MatchAssertion(env,globals);
			var temp174=(Sexp)env.defineVariable(SymbolCatalog.DirectServletSymbol,temp173);
			temp174.forceAllSolutions( );
			var temp178=env.lookupVariable(SymbolCatalog.DirectServletSymbol);
			var temp179=temp178.flatmap(new ifinternalfunction(438,437,this,env,globals));
			return temp179;
		}

		/// <summary>
		/// Gets the name of the current class's parent and matches it against the frame filters.
		/// The result is TRUE only when SearchFrames yields a frame; the fallback BindFrame path
		/// and the no-match path both give FALSE.
		/// </summary>
		public Flowable MatchAssertion(Environment env,Globals globals) {
			{
				var temp211=new Compound((Sexp)SymbolCatalog.NameSymbol,(Compound)Compound.nil);
				var temp212=new Compound((Sexp)SymbolCatalog.GetParentSymbol,(Compound)Compound.nil);
				var temp213=env.lookupVariable(SymbolCatalog.CurrentClassRefSymbol);
				// GetParent is bound to CurrentClassRef and then applied with no arguments.
				var temp214=MUtils.theexecuting(temp212,temp213);
				var temp215=temp214.apply((Compound)Compound.nil,null,globals);
				// The Name form is paired with the parent result but not applied, and only the
				// head of that stream is used as the expression to match.
				var temp219=MUtils.theexecuting(temp211,temp215);
				Sexp temp222=temp219.getHead();
				Flowable temp224=SearchFrames(temp222,PairFrame.nil,env,globals);
				// A non-empty stream means at least one frame matched, and only its first frame is
				// adjoined to env.
				if(temp224 != KStream.theEmptyStream) {
					env=env.adjoin((Frame)(object)temp224.getHead());
					var temp229=Globals.TRUE;
					return temp229;
				} else {
					// The fallback starts from the empty PairFrame again, not from any frame
					// produced by the search.
					temp224=BindFrame(temp222,PairFrame.nil,env,globals);
					if(temp224 != KStream.theEmptyStream) {
						env=env.adjoin((Frame)(object)temp224.getHead());
						var temp236=Globals.FALSE;
						return temp236;
					} else {
						var temp237=Globals.FALSE;
						return temp237;
					}
				}
			}
		}

		/// <summary>
		/// Returns cframe extended with a binding of X to expr, and the frame itself is returned as
		/// the result.
		/// </summary>
		public Flowable BindFrame(Sexp expr,Frame cframe,Environment env,Globals globals) {
			{
				cframe=cframe.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)expr));
				var temp239=cframe;
				return temp239;
			}
		}

		/// <summary>
		/// Merges the pattern-filter result for cframe with a second branch from continuation 96,
		/// using interleave so that solutions from both sources are mixed.
		/// </summary>
		public Flowable SearchFrames(Sexp exp,Frame cframe,Environment env,Globals globals) {
			{
				var temp240=cframe;
				var temp241=CheckPatternFilter(exp,cframe,env,globals);
				// The second branch is wrapped in a promise that holds exp, the original cframe,
				// env and globals, so it is not computed in this method.
				var temp247=new GenericPromise(this,96,new object[]{exp,temp240,env,globals});
				var temp250=temp241.interleave(temp247);
				return temp250;
			}
		}

		/// <summary>
		/// Yields cframe when exp is structurally equal (equalp) to NegatedKeyword and yields the
		/// empty stream otherwise; CheckOtherFilter and CheckPatternFilter do the same with their
		/// own keywords.
		/// </summary>
		public Flowable CheckNegatedFilter(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(!exp.equalp((Sexp)Keywords.NegatedKeyword))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		public Flowable CheckOtherFilter(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(!exp.equalp((Sexp)Keywords.OtherKeyword))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// For example, when exp is PatternKeyword, SearchFrames gets the incoming frame back as
		/// its first branch, which is how MatchAssertion can succeed.
		/// </summary>
		public Flowable CheckPatternFilter(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if(!exp.equalp((Sexp)Keywords.PatternKeyword))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
	}
}
