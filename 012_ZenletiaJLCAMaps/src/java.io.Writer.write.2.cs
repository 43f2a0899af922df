/*
 * Matches s-expressions against patterns and filters each match with a guard call. Functor checks
 * accept an expression whose head is a given symbol and pass its argument list on. List walkers
 * bind each argument to a pattern variable in a Frame. Guard methods evaluate a call in env
 * adjoined with that frame and keep the frame only if the result isn't FALSE. Results travel as
 * Flowable streams, and KStream.theEmptyStream means no match, so a failure at any step yields the
 * empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Identifier = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
namespace Zenletia.JLCA.Maps
{
	#region Atoms
	
	public partial class java_io_Writer_write : ClosureAtom
	{

	/// <summary>
	/// Guard step for a match. A failed match stays failed; otherwise guard m28904 runs in env
	/// extended with the frame's bindings, so its lookups can see the pattern variables.
	/// </summary>
	public Flowable z128907(Flowable matchresult, Environment env, Globals globals)
	{
		// If the ClosureMatch failed, return empty stream
		if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; 

	Flowable tempresult = null;
	
	// An empty guard result drops the match. A single result keeps the frame unless it is
	// Globals.FALSE. Several results are flatmapped through GenericInternalFunction with index 17
	// and the frame.
	tempresult = m28904(env.adjoin((Frame)matchresult), globals);

	if (tempresult == KStream.theEmptyStream) tempresult = KStream.theEmptyStream; 
	else if (tempresult.isSingletonStream()) {
		// This is a reference comparison, so only the Globals.FALSE instance counts as false; any
		// other single value, such as a number, returns matchresult itself as the result.
		if (tempresult != Globals.FALSE) tempresult = matchresult;
		else tempresult = KStream.theEmptyStream; }
	else 
		tempresult = tempresult.flatmap(new GenericInternalFunction(this, 17, matchresult));
	return(tempresult);}
	



	/// <summary>
	/// Uses cross with consFunc, ending in nil, to build a two-element argument list: the value of
	/// z127109, then the result of calling z126927 on the one-element list holding the constant
	/// m880. It then applies the function bound to z126803 to that list.
	/// </summary>
	public Flowable m28904(Environment env, Globals globals) {return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127109).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126927).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx.m880.cross((InternalFunction)Compound.consFunc,Compound.nil), null, globals)
		.cross((InternalFunction)Compound.consFunc,Compound.nil)), null, globals);}
	/// <summary>
	/// Binds z127109 to the whole expression without inspecting it, so any expression matches. The
	/// extended frame is returned as the single result.
	/// </summary>
	public Flowable z128905(Sexp exp, Frame cframe, Environment env, Globals globals)
	{cframe = cframe.addBinding(new Binding((Identifier)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127109, exp));
	return(cframe);}
	/// <summary>
	/// wfeFunctorCheckExpression gives non-null when the expression's functor is m26748. The
	/// arguments (cdr) are then matched by z128901; any other expression fails.
	/// </summary>
	public Flowable m28902(Sexp exp, Frame cframe, Environment env, Globals globals)
	{if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26748)) != null)
	return(z128901(((Compound)exp).cdr, cframe, env, globals));
	return (KStream.theEmptyStream);}

	/// <summary>
	/// Matches the first argument with m28886. Each frame it yields is flatmapped through
	/// GenericInternalFunction with index 16, holding the remaining arguments, env and globals. An
	/// empty list fails, so at least one argument is needed here.
	/// </summary>
	public Flowable z128901(Compound exp, Frame cframe, Environment env, Globals globals)
	{if (exp != Compound.nil)
	return(m28886(exp.car, cframe, env, globals)
	.flatmap(new GenericInternalFunction(this, 16, (Sexp)exp.cdr, env, (object)globals)));
	return (KStream.theEmptyStream);}
	



	/// <summary>
	/// Same shape as z128901, but the head is bound to z127109 by z128889 and filtered by guard
	/// z128891 before continuing with index 15.
	/// </summary>
	public Flowable m28884(Compound exp, Frame cframe, Environment env, Globals globals)
	{if (exp != Compound.nil)
	return(z128891(z128889(exp.car, cframe, env, globals), env, globals)
	.flatmap(new GenericInternalFunction(this, 15, (Sexp)exp.cdr, env, (object)globals)));
	return (KStream.theEmptyStream);}

	/// <summary>
	/// The head is bound to z127115 by m28894 and checked by m28896 before continuing with index
	/// 14.
	/// </summary>
	public Flowable z128887(Compound exp, Frame cframe, Environment env, Globals globals)
	{if (exp != Compound.nil)
	return(m28896(m28894(exp.car, cframe, env, globals), env, globals)
	.flatmap(new GenericInternalFunction(this, 14, (Sexp)exp.cdr, env, (object)globals)));
	return (KStream.theEmptyStream);}

	/// <summary>
	/// Needs exactly one element: nil, or a list with a non-nil tail, fails. The element is bound
	/// to z127193 and checked by m28900.
	/// </summary>
	public Flowable m28892(Compound exp, Frame cframe, Environment env, Globals globals)
	{if (exp != Compound.nil && exp.cdr == Compound.nil)
	return(m28900(m28898(exp.car, cframe, env, globals), env, globals));
	return (KStream.theEmptyStream);}
	



	/// <summary>
	/// Same guard step as z128907, over z128897 with index 13.
	/// </summary>
	public Flowable m28900(Flowable matchresult, Environment env, Globals globals)
	{
		// If the ClosureMatch failed, return empty stream
		if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; 

	Flowable tempresult = null;
	
	tempresult = z128897(env.adjoin((Frame)matchresult), globals);

	if (tempresult == KStream.theEmptyStream) tempresult = KStream.theEmptyStream; 
	else if (tempresult.isSingletonStream()) {
		if (tempresult != Globals.FALSE) tempresult = matchresult;
		else tempresult = KStream.theEmptyStream; }
	else 
		tempresult = tempresult.flatmap(new GenericInternalFunction(this, 13, matchresult));
	return(tempresult);}
	
	/// <summary>
	/// Calls the z126803 function with the value of z127193 and the result of calling m26842 with
	/// no arguments, passing Compound.nil as its argument list.
	/// </summary>
	public Flowable z128897(Environment env, Globals globals) {return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127193).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26842).apply(Compound.nil, null, globals)
		.cross((InternalFunction)Compound.consFunc,Compound.nil)), null, globals);}
	public Flowable m28898(Sexp exp, Frame cframe, Environment env, Globals globals)
	{cframe = cframe.addBinding(new Binding((Identifier)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127193, exp));
	return(cframe);}
	



	/// <summary>
	/// Same guard step as z128907, over z128893 with index 12.
	/// </summary>
	public Flowable m28896(Flowable matchresult, Environment env, Globals globals)
	{
		// If the ClosureMatch failed, return empty stream
		if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; 

	Flowable tempresult = null;
	
	tempresult = z128893(env.adjoin((Frame)matchresult), globals);

	if (tempresult == KStream.theEmptyStream) tempresult = KStream.theEmptyStream; 
	else if (tempresult.isSingletonStream()) {
		if (tempresult != Globals.FALSE) tempresult = matchresult;
		else tempresult = KStream.theEmptyStream; }
	else 
		tempresult = tempresult.flatmap(new GenericInternalFunction(this, 12, matchresult));
	return(tempresult);}
	
	/// <summary>
	/// Same as z128897, but the first argument is the value of z127115.
	/// </summary>
	public Flowable z128893(Environment env, Globals globals) {return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127115).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26842).apply(Compound.nil, null, globals)
		.cross((InternalFunction)Compound.consFunc,Compound.nil)), null, globals);}
	public Flowable m28894(Sexp exp, Frame cframe, Environment env, Globals globals)
	{cframe = cframe.addBinding(new Binding((Identifier)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127115, exp));
	return(cframe);}
	



	/// <summary>
	/// Same guard step as z128907, over m28888 with index 11.
	/// </summary>
	public Flowable z128891(Flowable matchresult, Environment env, Globals globals)
	{
		// If the ClosureMatch failed, return empty stream
		if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; 

	Flowable tempresult = null;
	
	tempresult = m28888(env.adjoin((Frame)matchresult), globals);

	if (tempresult == KStream.theEmptyStream) tempresult = KStream.theEmptyStream; 
	else if (tempresult.isSingletonStream()) {
		if (tempresult != Globals.FALSE) tempresult = matchresult;
		else tempresult = KStream.theEmptyStream; }
	else 
		tempresult = tempresult.flatmap(new GenericInternalFunction(this, 11, matchresult));
	return(tempresult);}
	
	/// <summary>
	/// The same expression as m28904, reached through guard z128891.
	/// </summary>
	public Flowable m28888(Environment env, Globals globals) {return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127109).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126927).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx.m880.cross((InternalFunction)Compound.consFunc,Compound.nil), null, globals)
		.cross((InternalFunction)Compound.consFunc,Compound.nil)), null, globals);}
	public Flowable z128889(Sexp exp, Frame cframe, Environment env, Globals globals)
	{cframe = cframe.addBinding(new Binding((Identifier)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127109, exp));
	return(cframe);}
	/// <summary>
	/// Functor check for z126745; the arguments are then matched by z128885.
	/// </summary>
	public Flowable m28886(Sexp exp, Frame cframe, Environment env, Globals globals)
	{if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126745)) != null)
	return(z128885(((Compound)exp).cdr, cframe, env, globals));
	return (KStream.theEmptyStream);}

	/// <summary>
	/// Accepts exactly two arguments. For (a b), z126741 is bound to a and m26742 to b. Each
	/// addBinding result is reassigned, so the second binding extends the frame made by the first.
	/// Any other count returns the empty stream.
	/// </summary>
	public Flowable z128885(Compound exp, Frame cframe, Environment env, Globals globals)
	{if (exp.Length() == 2) {
	cframe = cframe.addBinding(new Binding((Identifier)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126741, exp.car));
	exp = exp.cdr;
	cframe = cframe.addBinding(new Binding((Identifier)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26742, exp.car));
	exp = exp.cdr;
	return(cframe);}
	return (KStream.theEmptyStream);}
	/// <summary>
	/// Functor check for m26752; the arguments are then matched by m28882.
	/// </summary>
	public Flowable z128883(Sexp exp, Frame cframe, Environment env, Globals globals)
	{if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26752)) != null)
	return(m28882(((Compound)exp).cdr, cframe, env, globals));
	return (KStream.theEmptyStream);}

	/// <summary>
	/// The head goes through m28870 and then m28872 before continuing with index 10.
	/// </summary>
	public Flowable m28882(Compound exp, Frame cframe, Environment env, Globals globals)
	{if (exp != Compound.nil)
	return(m28872(m28870(exp.car, cframe, env, globals), env, globals)
	.flatmap(new GenericInternalFunction(this, 10, (Sexp)exp.cdr, env, (object)globals)));
	return (KStream.theEmptyStream);}

	/// <summary>
	/// The head goes through z128875 and then z128877 before continuing with index 9.
	/// </summary>
	public Flowable m28868(Compound exp, Frame cframe, Environment env, Globals globals)
	{if (exp != Compound.nil)
	return(z128877(z128875(exp.car, cframe, env, globals), env, globals)
	.flatmap(new GenericInternalFunction(this, 9, (Sexp)exp.cdr, env, (object)globals)));
	return (KStream.theEmptyStream);}

	/// <summary>
	/// Single-element variant: the lone element is bound by z128879 and checked by z128881.
	/// </summary>
	public Flowable z128873(Compound exp, Frame cframe, Environment env, Globals globals)
	{if (exp != Compound.nil && exp.cdr == Compound.nil)
	return(z128881(z128879(exp.car, cframe, env, globals), env, globals));
	return (KStream.theEmptyStream);}
	



	/// <summary>
	/// Same guard step as z128907, over m28878 with index 8.
	/// </summary>
	public Flowable z128881(Flowable matchresult, Environment env, Globals globals)
	{
		// If the ClosureMatch failed, return empty stream
		if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; 

	Flowable tempresult = null;
	
	tempresult = m28878(env.adjoin((Frame)matchresult), globals);

	if (tempresult == KStream.theEmptyStream) tempresult = KStream.theEmptyStream; 
	else if (tempresult.isSingletonStream()) {
		if (tempresult != Globals.FALSE) tempresult = matchresult;
		else tempresult = KStream.theEmptyStream; }
	else 
		tempresult = tempresult.flatmap(new GenericInternalFunction(this, 8, matchresult));
	return(tempresult);}

	}
	#endregion Atoms

}
