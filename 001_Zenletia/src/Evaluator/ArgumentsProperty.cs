/*
 * Matches a property pattern. It succeeds only when WfeHelper.wfeFunctorCheckExpression accepts
 * the expression against SymbolCatalog.ThisMarker and no further arguments follow. smatch starts
 * from an empty frame; success returns that frame unchanged and failure returns the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.Evaluator

{
	using SymbolCatalog = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog;
	public class ArgumentsProperty:Property
	{
			public Flowable MatchArguments(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				// A null from the check fails the match at once. Otherwise only the cdr after the
				// functor is inspected, and it must be nil.
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ThisMarker))!=null) return CheckNoExtraArguments(((Compound)exp).cdr,cframe,env,globals);
				return KStream.theEmptyStream;		
			}

			public Flowable CheckNoExtraArguments(Compound exp,Frame cframe,Environment env,Globals globals)
			{
			
				if(exp.Equals(Compound.nil)) return cframe;
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The instance registers itself under VjThisInit in the given environment as soon as
			/// it is built.
			/// </summary>
			public ArgumentsProperty(Environment e,Globals g){ this.env=e; this.globals=g;type=SymbolCatalog.VjThisInit;e.defineVariable(SymbolCatalog.VjThisInit,(Flowable)this);}
		public override Flowable smatch(Sexp exp,Environment env,Globals globals)
		{	
     		Frame frame=PairFrame.nil;
			Flowable retVal=null;
			retVal=MatchArguments(exp,frame, env,globals);
			return retVal;
		}
	}
}
