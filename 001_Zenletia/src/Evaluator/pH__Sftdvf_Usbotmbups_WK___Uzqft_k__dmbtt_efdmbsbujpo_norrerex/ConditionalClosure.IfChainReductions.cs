/*
 * Provides continuation steps for a conditional closure in the evaluator. Each Apply* method takes
 * a condition that has already been evaluated. If the condition is Globals.FALSE, the method
 * builds the next branch as a stream: it looks up a variable, sometimes applies it to arguments,
 * and flatmaps the result through ifinternalfunction and GenericInternalFunction steps, each
 * constructed with this object, env and globals. Any other non-symbolic condition is returned
 * unchanged. The ReduceToFalse* methods and ApplyIfWithLookupC keep the same guard, and the
 * methods at the end build binding frames and update environment variables.
 */
namespace Zenletia.Evaluator
{
	using SymbolCatalog = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.SymbolCatalog;
	using Keywords = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.Keywords;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    public partial class ConditionalClosure : ClosureAtom
    {
	/// <summary>
	/// Returns either arg itself or a chained Flowable, so callers must handle both shapes.
	/// </summary>
	public Flowable ApplyNestedIfsHigh(Sexp arg, Environment env, Globals globals)
	{
	// A condition that is still symbolic cannot pick a branch, so it raises UnknownErrorException
	// instead of being deferred.
	if (arg.symbolicP())
	throw new UnknownErrorException("Condition not reducible to constant");
	      
	// Only a value that compares equal to Globals.FALSE with == takes the chain; every other
	// constant, true or not, passes straight through.
	if (arg == Globals.FALSE)
	    return
		env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).
		    apply(env.lookupVariable(SymbolCatalog.PpnameSymbol).cross(
			   Compound.consFunc,Compound.nil), null, globals).
		    flatmap(new ifinternalfunction(204,203,this, env, globals)).
			      flatmap(new ifinternalfunction(206,205,this, env, globals)). flatmap(new GenericInternalFunction(this, 16, new object[] { env, globals }));
	else
	    return arg;
	}        
	/// <summary>
	/// Both branches yield a value equal to arg, because FALSE comes back for FALSE, so the only
	/// effect is the symbolic-condition check.
	/// </summary>
	public Flowable ReduceToFalseHigh(Sexp arg, Environment env, Globals globals)
	{
	if (arg.symbolicP())
	throw new UnknownErrorException("Condition not reducible to constant");
	      
	if (arg == Globals.FALSE)
	    return Globals.FALSE;
	else
	    return arg;
	}        
	/// <summary>
	/// Same shape as ApplyNestedIfsHigh, differing only in the numbers passed to the three
	/// continuation steps.
	/// </summary>
	public Flowable ApplyNestedIfsMid(Sexp arg, Environment env, Globals globals)
	{
	if (arg.symbolicP())
	throw new UnknownErrorException("Condition not reducible to constant");
	      
	// The IsEmptySegmentSymbol value is applied to the list formed by crossing the PpnameSymbol
	// value with Compound.consFunc and Compound.nil; its result then flows through two
	// ifinternalfunction steps and a GenericInternalFunction step, in that order.
	if (arg == Globals.FALSE)
	    return
		env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).
		    apply(env.lookupVariable(SymbolCatalog.PpnameSymbol).cross(
			   Compound.consFunc,Compound.nil), null, globals).
		    flatmap(new ifinternalfunction(196,195,this, env, globals)).
			      flatmap(new ifinternalfunction(198,197,this, env, globals)). flatmap(new GenericInternalFunction(this, 14, new object[] { env, globals }));
	else
	    return arg;
	}        
	/// <summary>
	/// Checks the condition and returns it; FALSE maps to FALSE, so the result always equals arg.
	/// </summary>
	public Flowable ReduceToFalseMid(Sexp arg, Environment env, Globals globals)
	{
	if (arg.symbolicP())
	throw new UnknownErrorException("Condition not reducible to constant");
	      
	if (arg == Globals.FALSE)
	    return Globals.FALSE;
	else
	    return arg;
	}        
	/// <summary>
	/// Like the nested variants, but the argument comes from InstanceBlocksSymbol and only one
	/// ifinternalfunction step precedes the GenericInternalFunction step.
	/// </summary>
	public Flowable ApplyIfLowA(Sexp arg, Environment env, Globals globals)
	{
	if (arg.symbolicP())
	throw new UnknownErrorException("Condition not reducible to constant");
	      
	if (arg == Globals.FALSE)
	    return
		env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).
		    apply(env.lookupVariable(SymbolCatalog.InstanceBlocksSymbol).cross(
			   Compound.consFunc,Compound.nil), null, globals).
		    flatmap(new ifinternalfunction(182,181,this, env, globals)). flatmap(new GenericInternalFunction(this, 11, new object[] { env, globals }));
	else
	    return arg;
	}        
	public Flowable ReduceToFalseLowA(Sexp arg, Environment env, Globals globals)
	{
	if (arg.symbolicP())
	throw new UnknownErrorException("Condition not reducible to constant");
	      
	if (arg == Globals.FALSE)
	    return Globals.FALSE;
	else
	    return arg;
	}        
	/// <summary>
	/// The value bound to IsJspClassSymbol is flatmapped directly, without being applied to an
	/// argument list first.
	/// </summary>
	public Flowable ApplySingleIfB(Sexp arg, Environment env, Globals globals)
	{
	if (arg.symbolicP())
	throw new UnknownErrorException("Condition not reducible to constant");
	      
	if (arg == Globals.FALSE)
	    return
		env.lookupVariable(SymbolCatalog.IsJspClassSymbol).
		    flatmap(new ifinternalfunction(178,177,this, env, globals)). flatmap(new GenericInternalFunction(this, 9, new object[] { env, globals }));
	else
	    return arg;
	}        
	/// <summary>
	/// Same guard-and-return as the other ReduceToFalse methods.
	/// </summary>
	public Flowable ReduceToFalseB(Sexp arg, Environment env, Globals globals)
	{
	if (arg.symbolicP())
	throw new UnknownErrorException("Condition not reducible to constant");
	      
	if (arg == Globals.FALSE)
	    return Globals.FALSE;
	else
	    return arg;
	}        
	/// <summary>
	/// Mirrors ApplySingleIfB, but the value bound to IsStaticMethodSymbol is the one flatmapped.
	/// </summary>
	public Flowable ApplyIfWithLookupC(Sexp arg, Environment env, Globals globals)
	{
	if (arg.symbolicP())
	throw new UnknownErrorException("Condition not reducible to constant");
	      
	if (arg == Globals.FALSE)
	    return
		env.lookupVariable(SymbolCatalog.IsStaticMethodSymbol).
		    flatmap(new ifinternalfunction(174,173,this, env, globals)). flatmap(new GenericInternalFunction(this, 7, new object[] { env, globals }));
	else
	    return arg;
	}        
	/// <summary>
	/// Applies the empty-segment test to the PpnameSymbol list, then runs a single
	/// ifinternalfunction step before the GenericInternalFunction step.
	/// </summary>
	public Flowable ApplyIfPairD(Sexp arg, Environment env, Globals globals)
	{
	if (arg.symbolicP())
	throw new UnknownErrorException("Condition not reducible to constant");
	      
	if (arg == Globals.FALSE)
	    return
		env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).
		    apply(env.lookupVariable(SymbolCatalog.PpnameSymbol).cross(
			   Compound.consFunc,Compound.nil), null, globals).
		    flatmap(new ifinternalfunction(172,171,this, env, globals)). flatmap(new GenericInternalFunction(this, 6, new object[] { env, globals }));
	else
	    return arg;
	}        
	public Flowable ReduceToFalsePairD(Sexp arg, Environment env, Globals globals)
	{
	if (arg.symbolicP())
	throw new UnknownErrorException("Condition not reducible to constant");
	      
	if (arg == Globals.FALSE)
	    return Globals.FALSE;
	else
	    return arg;
	}        
	/// <summary>
	/// MUtils.theexecuting receives a one-element Compound holding IsAppletClassSymbol and the
	/// current value of CurrentClassSymbol; its stream then continues into the
	/// GenericInternalFunction step.
	/// </summary>
	public Flowable ApplyExecutingCompound(Sexp arg, Environment env, Globals globals)
	{
	if (arg.symbolicP())
	throw new UnknownErrorException("Condition not reducible to constant");
	      
	if (arg == Globals.FALSE)
	    return
		Zenletia.Kablok.Runtime.matcher.MUtils.
		    theexecuting(new Compound(SymbolCatalog.IsAppletClassSymbol,Compound.nil), env.lookupVariable(SymbolCatalog.CurrentClassSymbol)). flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals }));
	else
	    return arg;
	}        
	public Flowable ReduceToFalseE(Sexp arg, Environment env, Globals globals)
	{
	if (arg.symbolicP())
	throw new UnknownErrorException("Condition not reducible to constant");
	      
	if (arg == Globals.FALSE)
	    return Globals.FALSE;
	else
	    return arg;
	}        
	/// <summary>
	/// Same shape as ApplyNestedIfsHigh, with its own continuation numbers.
	/// </summary>
	public Flowable ApplyDoubleIfF(Sexp arg, Environment env, Globals globals)
	{
	if (arg.symbolicP())
	throw new UnknownErrorException("Condition not reducible to constant");
	      
	if (arg == Globals.FALSE)
	    return
		env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).
		    apply(env.lookupVariable(SymbolCatalog.PpnameSymbol).cross(
			   Compound.consFunc,Compound.nil), null, globals).
		    flatmap(new ifinternalfunction(154,153,this, env, globals)).
			      flatmap(new ifinternalfunction(156,155,this, env, globals)). flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals }));
	else
	    return arg;
	}        
	public Flowable ReduceToFalseF(Sexp arg, Environment env, Globals globals)
	{
	if (arg.symbolicP())
	throw new UnknownErrorException("Condition not reducible to constant");
	      
	if (arg == Globals.FALSE)
	    return Globals.FALSE;
	else
	    return arg;
	}        
	/// <summary>
	/// Same shape again; the last continuation step is GenericInternalFunction with number 1.
	/// </summary>
	public Flowable ApplyIfPairG(Sexp arg, Environment env, Globals globals)
	{
	if (arg.symbolicP())
	throw new UnknownErrorException("Condition not reducible to constant");
	      
	if (arg == Globals.FALSE)
	    return
		env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).
		    apply(env.lookupVariable(SymbolCatalog.PpnameSymbol).cross(
			   Compound.consFunc,Compound.nil), null, globals).
		    flatmap(new ifinternalfunction(146,145,this, env, globals)).
			      flatmap(new ifinternalfunction(148,147,this, env, globals)). flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals }));
	else
	    return arg;
	}        
	public Flowable ReduceToFalseG(Sexp arg, Environment env, Globals globals)
	{
	if (arg.symbolicP())
	throw new UnknownErrorException("Condition not reducible to constant");
	      
	if (arg == Globals.FALSE)
	    return Globals.FALSE;
	else
	    return arg;
	}        
	/// <summary>
	/// Matches a two-element compound whose second element is equalp to TRUE. For example, (x TRUE)
	/// yields a frame binding SSymbol to x, while (x FALSE) or any list of another length yields
	/// the empty stream.
	/// </summary>
	public Flowable BindSingleTestFrame(Compound exp, Environment env, Globals globals)
	{
	Frame cframe = PairFrame.nil;
	if (exp.Length() == 2)
	{
	// The binding is added before the second element is tested, but it is discarded whenever the
	// test fails.
	cframe = cframe.addBinding(new Binding(SymbolCatalog.SSymbol, ((Flowable)(exp.car))));

	exp = exp.cdr;
	// The empty stream here means no match, which is different from a frame with no bindings.
	if (!(exp.car.equalp(Globals.TRUE)))
	    return KStream.theEmptyStream;
	else
	{
	exp = exp.cdr;
	return cframe;
	}
	}
	else
	    return KStream.theEmptyStream;
	}        
	/// <summary>
	/// Reads SSymbol, the same symbol that BindSingleTestFrame binds.
	/// </summary>
	public Flowable LookupTestBinding(Environment env, Globals globals) => env.lookupVariable(SymbolCatalog.SSymbol);
	public Flowable BuildSegmentFrame(Compound exp, Environment env, Globals globals)
	{
	// Starts from the empty frame, so the result holds only the binding that AddSegmentBinding
	// adds.
	Frame cframe = PairFrame.nil;
	return AddSegmentBinding(exp, exp, cframe, env, globals);
	}        
	/// <summary>
	/// Returns a frame extended with NewStatementsSymbol bound to a SegmentAtom built from exp and
	/// Compound.nil.
	/// </summary>
	public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe =
		cframe.addBinding(new Binding(SymbolCatalog.NewStatementsSymbol, ((Flowable)
		(new SegmentAtom(exp, Compound.nil)))));
	/// <summary>
	/// All lookups are made before setVariable runs, so the SegmentSymbol function receives the old
	/// VisualInitializations value together with NewStatements, joined by appendFunc crosses, and
	/// its result replaces VisualInitializations.
	/// </summary>
	public Flowable RebuildSegmentList(Environment env, Globals globals) => env.setVariable(SymbolCatalog.VisualInitializationsSymbol,env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.VisualInitializationsSymbol).cross(Compound.appendFunc,env.lookupVariable(SymbolCatalog.NewStatementsSymbol).cross(Compound.appendFunc, Compound.nil)), null, globals));
    }
}
