/*
 * Implements a closure whose behaviour is picked by an integer id given at construction. apply
 * checks that the argument list has a fixed shape, binds its elements to catalog symbols in a
 * frame adjoined to the captured environment, and evaluates a body there. Ids 1, 2 and 4 take one
 * argument, id 0 takes three and id 3 takes four. The multi-argument bodies apply environment
 * functions such as PercentNewArray, PercentBraces and MapSegment, and create ids 1, 2 and 4 as
 * the function mapped over Values. The id-0 body passes labels 1519 and 1520 to
 * ifinternalfunction, and ifmethod evaluates those labels.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.JLCA.LogicRules {
public class SpecialFormClosure:ClosureAtom {

	/// <summary>
	/// Evaluates the body for label 1519 or 1520 in env, the environment passed in. Any other label
	/// returns null.
	/// </summary>
	public override Flowable ifmethod(int label, Environment env, Globals globals){
		Flowable val = null;

		switch(label){
		// Maps a new id-1 closure over Values and passes the mapped list to PercentBraces. The
		// chained cross calls with consFunc build each argument list left to right, ending in nil.
		case 1519:{
			val = env.lookupVariable(SymbolCatalog.PercentBraces).apply(env.lookupVariable(SymbolCatalog.MapSegment).apply(((Sexp)new SpecialFormClosure(1, env, globals)).cross((Compound.consFunc),env.lookupVariable(SymbolCatalog.Values).cross((Compound.consFunc),((Flowable)Compound.nil))),null,globals).cross((Compound.appendFunc),((Flowable)Compound.nil)),null,globals);
			break;
		}
		// Passes three arguments to PercentNewArray: Arrow applied to AType, then NDims, then the
		// PercentBraces result of mapping a new id-2 closure over Values.
		case 1520:{
			val = env.lookupVariable(SymbolCatalog.PercentNewArray).apply(env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.AType).cross((Compound.consFunc),((Flowable)Compound.nil)),null,globals).cross((Compound.consFunc),env.lookupVariable(SymbolCatalog.NDims).cross((Compound.consFunc),env.lookupVariable(SymbolCatalog.PercentBraces).apply(env.lookupVariable(SymbolCatalog.MapSegment).apply(((Sexp)new SpecialFormClosure(2, env, globals)).cross((Compound.consFunc),env.lookupVariable(SymbolCatalog.Values).cross((Compound.consFunc),((Flowable)Compound.nil))),null,globals).cross((Compound.appendFunc),((Flowable)Compound.nil)),null,globals).cross((Compound.consFunc),((Flowable)Compound.nil)))),null,globals);
			break;
		}}
		return val;
	}

	/// <summary>
	/// Needs exactly four elements, bound in order to TlSymbol, NDims, AType and DoesntFirst. For
	/// example, (a b c d) binds NDims to b and AType to c.
	/// </summary>
	public Flowable BindFourArgs(Compound exp, Environment env, Globals globals) {
		Frame myframe=PairFrame.nil;
		if (exp.Length() == 4) {
			myframe=myframe.addBinding(new Binding(SymbolCatalog.TlSymbol, ((Flowable)exp.car)));
			exp=exp.cdr;
			myframe=myframe.addBinding(new Binding(SymbolCatalog.NDims, ((Flowable)exp.car)));
			exp=exp.cdr;
			myframe=myframe.addBinding(new Binding(SymbolCatalog.AType, ((Flowable)exp.car)));
			exp=exp.cdr;
			myframe=myframe.addBinding(new Binding(SymbolCatalog.DoesntFirst, ((Flowable)exp.car)));
			exp=exp.cdr;
			return myframe;
		}
		else {
			// The empty stream signals a shape mismatch to apply.
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Builds the same expression as label 1520, but maps an id-4 closure. Values is found through
	/// env, because the four-argument frame does not bind it.
	/// </summary>
	public Flowable EvaluateFourArgs(Environment env, Globals globals) => env.lookupVariable(SymbolCatalog.PercentNewArray).apply(env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.AType).cross((Compound.consFunc),((Flowable)Compound.nil)),null,globals).cross((Compound.consFunc),env.lookupVariable(SymbolCatalog.NDims).cross((Compound.consFunc),env.lookupVariable(SymbolCatalog.PercentBraces).apply(env.lookupVariable(SymbolCatalog.MapSegment).apply(((Sexp)new SpecialFormClosure(4, env, globals)).cross((Compound.consFunc),env.lookupVariable(SymbolCatalog.Values).cross((Compound.consFunc),((Flowable)Compound.nil))),null,globals).cross((Compound.appendFunc),((Flowable)Compound.nil)),null,globals).cross((Compound.consFunc),((Flowable)Compound.nil)))),null,globals);
	public Flowable BindLoneArg(Compound exp, Environment env, Globals globals) {
		Frame myframe=PairFrame.nil;
		// Exactly one element: the list is non-nil and its tail is nil. So (v) binds XSymbol to v,
		// while () and (a b) both fail.
		if (exp != Compound.nil && exp.cdr==Compound.nil) {
			myframe=myframe.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable)exp.car)));
			return myframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Calls TranslateValue with NDims, AType and X. It reads NDims and AType from the environment
	/// captured when this closure was created, not from its own frame.
	/// </summary>
	public Flowable WrapLoneArg(Environment env, Globals globals) => env.lookupVariable(SymbolCatalog.TranslateValue).apply(env.lookupVariable(SymbolCatalog.NDims).cross((Compound.consFunc),env.lookupVariable(SymbolCatalog.AType).cross((Compound.consFunc),env.lookupVariable(SymbolCatalog.XSymbol).cross((Compound.consFunc),((Flowable)Compound.nil)))),null,globals);
	public Flowable BindThreeArgs(Compound exp, Environment env, Globals globals) {
		Frame myframe=PairFrame.nil;
		// (t n a) binds TlSymbol to t, NDims to n and AType to a. Any other length fails.
		if (exp.Length() == 3) {
			myframe=myframe.addBinding(new Binding(SymbolCatalog.TlSymbol, ((Flowable)exp.car)));
			exp=exp.cdr;
			myframe=myframe.addBinding(new Binding(SymbolCatalog.NDims, ((Flowable)exp.car)));
			exp=exp.cdr;
			myframe=myframe.addBinding(new Binding(SymbolCatalog.AType, ((Flowable)exp.car)));
			exp=exp.cdr;
			return myframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Applies EqualPredicate to NDims and the constant One, then flatmaps the result through
	/// ifinternalfunction, which carries labels 1520 and 1519 and this closure's env.
	/// </summary>
	public Flowable ExpandFlatmap(Environment env, Globals globals) => env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.NDims).cross((Compound.consFunc),((Sexp)InteropConstants.One).cross((Compound.consFunc),((Flowable)Compound.nil))),null,globals).flatmap((InternalFunction)new ifinternalfunction(1520, 1519, this, env, globals));
	/// <summary>
	/// Same single-element rule as BindLoneArg, used by id 2.
	/// </summary>
	public Flowable BindSoleArg(Compound exp, Environment env, Globals globals) {
		Frame myframe=PairFrame.nil;
		if (exp != Compound.nil && exp.cdr==Compound.nil) {
			myframe=myframe.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable)exp.car)));
			return myframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable WrapSoleArg(Environment env, Globals globals) => env.lookupVariable(SymbolCatalog.TranslateValue).apply(env.lookupVariable(SymbolCatalog.NDims).cross((Compound.consFunc),env.lookupVariable(SymbolCatalog.AType).cross((Compound.consFunc),env.lookupVariable(SymbolCatalog.XSymbol).cross((Compound.consFunc),((Flowable)Compound.nil)))),null,globals);

	/// <summary>
	/// Same single-element rule as BindLoneArg, used by id 1.
	/// </summary>
	public Flowable BindOnlyArg(Compound exp, Environment env, Globals globals) {
		Frame myframe=PairFrame.nil;
		if (exp != Compound.nil && exp.cdr==Compound.nil) {
			myframe=myframe.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable)exp.car)));
			return myframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable WrapOnlyArg(Environment env, Globals globals) => env.lookupVariable(SymbolCatalog.TranslateValue).apply(env.lookupVariable(SymbolCatalog.NDims).cross((Compound.consFunc),env.lookupVariable(SymbolCatalog.AType).cross((Compound.consFunc),env.lookupVariable(SymbolCatalog.XSymbol).cross((Compound.consFunc),((Flowable)Compound.nil)))),null,globals);
	/// <summary>
	/// Chooses which argument shape and body apply uses. It is set once, by the constructor.
	/// </summary>
	private int closureid = 0;
	public SpecialFormClosure(int cid, Environment env, Globals globals):base(env){closureid=cid;}
	/// <summary>
	/// Each case binds the arguments, then adjoins the head of the returned frame to env and
	/// evaluates the matching body.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals){
		Flowable val = null;
		Flowable frame = null;
		// An id outside 0 to 4 leaves frame null. The mismatch handling below then does not run,
		// and apply returns null.
		switch(closureid){
		case 4: {
			frame=BindLoneArg(args, env, globals);
			if(frame != KStream.theEmptyStream) val = WrapLoneArg(env.adjoin((Frame)frame.getHead()), globals);
			break;
		}
		case 2: {
			frame=BindSoleArg(args, env, globals);
			if(frame != KStream.theEmptyStream) val = WrapSoleArg(env.adjoin((Frame)frame.getHead()), globals);
			break;
		}
		case 1: {
			frame=BindOnlyArg(args, env, globals);
			if(frame != KStream.theEmptyStream) val = WrapOnlyArg(env.adjoin((Frame)frame.getHead()), globals);
			break;
		}
		case 3: {
			frame=BindFourArgs(args, env, globals);
			if(frame != KStream.theEmptyStream) val = EvaluateFourArgs(env.adjoin((Frame)frame.getHead()), globals);
			break;
		}
		case 0: {
			frame=BindThreeArgs(args, env, globals);
			if(frame != KStream.theEmptyStream) val = ExpandFlatmap(env.adjoin((Frame)frame.getHead()), globals);
			break;
		}
		}
		// Runs only when a Bind method returned the empty stream.
		if(frame == KStream.theEmptyStream) {
			// For CallXOperator the mismatch is returned as an empty stream. Any other symbol is
			// returned unchanged.
			if(exp == SymbolCatalog.CallXOperator) val = KStream.theEmptyStream;
			else if(exp is SymbolAtom) val =  exp;
			else {
				// Any other non-symbol expression throws. A null exp gives the message "Out of the
				// language", otherwise the message is exp.ToString().
				throw new UnknownErrorException((exp==null ? "Out of the language" : exp.ToString()));
			}
		}
		return val;
	}
}
}
