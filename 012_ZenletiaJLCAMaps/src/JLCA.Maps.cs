/*
 * Matches s-expressions against fixed patterns on behalf of a closure atom. Each match yields
 * either a frame of variable bindings or the empty stream on failure. Entry matchers check the
 * expression's functor with WfeHelper and hand its argument list to a checker that enforces the
 * argument count and binds arguments into the frame. Guarded paths then evaluate a guard in the
 * environment adjoined with that frame, and the match survives only if the guard is not FALSE.
 * Guards with several results, and list matchers whose head can match in several ways, defer
 * further work through flatmap to numbered GenericInternalFunction continuations.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
	#region la clase Zenletia.JLCA.Maps.java_util_Arrays_sort
	public partial class java_util_Arrays_sort:ClosureAtom
	{
	#region matching 
	#region matching comp antiunification
	#region matching comp indvar
    /// <summary>
    /// Matches any expression, returning the incoming frame unchanged with no new bindings.
    /// </summary>
    public Flowable z163513(Sexp expr, Frame cframe, Environment env, Globals globals) 
	{
                return  cframe ;
	}
    /// <summary>
    /// Fails with the empty stream unless the functor check against z158847 succeeds, then matches
    /// the argument list that follows the functor.
    /// </summary>
    public Flowable m63512(Sexp exp, Frame cframe, Environment env, Globals globals) 
	{
		if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847)) == null )  return KStream.theEmptyStream;

		return z163511((( Compound ) exp ).cdr, cframe, env, globals );
	}
    /// <summary>
    /// Accepts exactly one argument, binds it, then runs the guard. For example (a) binds a, while
    /// () and (a b) both give the empty stream.
    /// </summary>
    public Flowable z163511(Compound exp, Frame cframe, Environment env, Globals globals) 
	{
		if (!( exp != Compound.nil )) return KStream.theEmptyStream;
		if (!( exp.cdr == Compound.nil )) return KStream.theEmptyStream;
		return m63510(m63508(exp.car, cframe, env, globals), env, globals);
	}
    /// <summary>
    /// Turns the guard result into a match outcome. An empty guard rejects; a single non-FALSE
    /// value keeps the frame; several values are each checked by continuation 113, which carries
    /// the frame.
    /// </summary>
    public Flowable m63510(Flowable matchresult, Environment env, Globals globals) 
	{
		if ( matchresult == KStream.theEmptyStream )  return KStream.theEmptyStream ;
		Flowable someresult = null ;

		// The guard must see the new bindings, so it is evaluated in env adjoined with the match
		// frame rather than in env alone.
		someresult = z163507(env.adjoin((Frame) matchresult), globals );
		   if ( someresult == KStream.theEmptyStream )  return KStream.theEmptyStream ;
	   else if ( someresult.isSingletonStream() ) { if ( someresult != Globals.FALSE )  return (Flowable) matchresult; return KStream.theEmptyStream ;}
		else  return someresult.flatmap(new GenericInternalFunction(this, 113, matchresult));
	}
    /// <summary>
    /// Calls the function bound to m58936 with two arguments: the value bound to m58836, and the
    /// result of applying z161989 to the value of calling z158937 with no arguments, paired with
    /// m984.
    /// </summary>
    public Flowable z163507(Environment env, Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z161989).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158937).apply(Compound.nil, null, globals).cross(Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m984.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
    /// <summary>
    /// Binds the single argument to m58836, the variable that the guard reads back out of the
    /// adjoined environment.
    /// </summary>
    public Flowable m63508(Sexp exp, Frame cframe, Environment env, Globals globals) 
	{
		cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, (Flowable) exp));
                 return cframe;
	}
	#endregion matching comp indvar
	#region matching comp lvar
    /// <summary>
    /// Matches a compound whose functor passes the check against z158839, then matches its argument
    /// list element by element.
    /// </summary>
    public Flowable m63506(Sexp exp, Frame cframe, Environment env, Globals globals) 
	{
		if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839)) == null )  return KStream.theEmptyStream;

		return z163505((( Compound ) exp ).cdr, cframe, env, globals );
	}
    /// <summary>
    /// An empty argument list fails. Otherwise the head is matched first, and each frame it yields
    /// is passed to continuation 112 together with the unmatched tail.
    /// </summary>
    public Flowable z163505(Compound exp, Frame cframe, Environment env, Globals globals) 
	{
		if ( exp != Compound.nil) {
		Flowable _m63500 = m63500(exp.car, cframe, env, globals);
	 return _m63500.flatmap(new GenericInternalFunction(this, 112,exp.cdr,env,globals));
	}
		else  return KStream.theEmptyStream ;
	}
    /// <summary>
    /// Same one-argument rule and guard as the z158847 path, but multi-valued guard results go to
    /// continuation 111.
    /// </summary>
    public Flowable m63498(Compound exp, Frame cframe, Environment env, Globals globals) 
	{
		if (!( exp != Compound.nil )) return KStream.theEmptyStream;
		if (!( exp.cdr == Compound.nil )) return KStream.theEmptyStream;
		return m63504(m63502(exp.car, cframe, env, globals), env, globals);
	}
    /// <summary>
    /// Same outcome rules as the other guard steps: empty rejects, a lone non-FALSE value keeps the
    /// frame, several values go to continuation 111.
    /// </summary>
    public Flowable m63504(Flowable matchresult, Environment env, Globals globals) 
	{
		if ( matchresult == KStream.theEmptyStream )  return KStream.theEmptyStream ;
		Flowable someresult = null ;

		someresult = z163501(env.adjoin((Frame) matchresult), globals );
		   if ( someresult == KStream.theEmptyStream )  return KStream.theEmptyStream ;
	   else if ( someresult.isSingletonStream() ) { if ( someresult != Globals.FALSE )  return (Flowable) matchresult; return KStream.theEmptyStream ;}
		else  return someresult.flatmap(new GenericInternalFunction(this, 111, matchresult));
	}
    /// <summary>
    /// Builds the same guard as z163507, from m58936, m58836, z161989, z158937 and m984.
    /// </summary>
    public Flowable z163501(Environment env, Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z161989).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158937).apply(Compound.nil, null, globals).cross(Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m984.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
    /// <summary>
    /// Binds the argument to m58836 so that z163501 can find it.
    /// </summary>
    public Flowable m63502(Sexp exp, Frame cframe, Environment env, Globals globals) 
	{
		cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, (Flowable) exp));
                 return cframe;
	}
    /// <summary>
    /// Matches a head element whose functor passes the check against z158835, then binds its two
    /// arguments.
    /// </summary>
    public Flowable m63500(Sexp exp, Frame cframe, Environment env, Globals globals) 
	{
		if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835)) == null )  return KStream.theEmptyStream;

		return z163499((( Compound ) exp ).cdr, cframe, env, globals );
	}
    public Flowable z163499(Compound exp, Frame cframe, Environment env, Globals globals) 
	{
		// Requires exactly two arguments. For example (p q) binds z158831 to p and m58832 to q,
		// while (p) or (p q r) gives the empty stream.
		if (!( exp.Length() == 2 )) return KStream.theEmptyStream;
		cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831, (Flowable) exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, (Flowable) exp.car));
		exp = exp.cdr;
                 return cframe;
	}
	#endregion matching comp lvar
	#region matching comp sharedind
    /// <summary>
    /// Functor check against z158847 as in m63512, but followed by a guard built on z160521 instead
    /// of z158937.
    /// </summary>
    public Flowable z163497(Sexp exp, Frame cframe, Environment env, Globals globals) 
	{
		if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847)) == null )  return KStream.theEmptyStream;

		return m63496((( Compound ) exp ).cdr, cframe, env, globals );
	}
    /// <summary>
    /// Exactly one argument is accepted; it is bound and then checked by z163495.
    /// </summary>
    public Flowable m63496(Compound exp, Frame cframe, Environment env, Globals globals) 
	{
		if (!( exp != Compound.nil )) return KStream.theEmptyStream;
		if (!( exp.cdr == Compound.nil )) return KStream.theEmptyStream;
		return z163495(z163493(exp.car, cframe, env, globals), env, globals);
	}
    /// <summary>
    /// Guard outcome rules as above, with several results handed to continuation 110 along with the
    /// frame.
    /// </summary>
    public Flowable z163495(Flowable matchresult, Environment env, Globals globals) 
	{
		if ( matchresult == KStream.theEmptyStream )  return KStream.theEmptyStream ;
		Flowable someresult = null ;

		someresult = m63492(env.adjoin((Frame) matchresult), globals );
		   if ( someresult == KStream.theEmptyStream )  return KStream.theEmptyStream ;
	   else if ( someresult.isSingletonStream() ) { if ( someresult != Globals.FALSE )  return (Flowable) matchresult; return KStream.theEmptyStream ;}
		else  return someresult.flatmap(new GenericInternalFunction(this, 110, matchresult));
	}
    /// <summary>
    /// Same call shape as z163507, except the inner value comes from calling z160521 with no
    /// arguments rather than z158937.
    /// </summary>
    public Flowable m63492(Environment env, Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z161989).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z160521).apply(Compound.nil, null, globals).cross(Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m984.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
    /// <summary>
    /// Binds the argument to m58836, the variable that m63492 reads.
    /// </summary>
    public Flowable z163493(Sexp exp, Frame cframe, Environment env, Globals globals) 
	{
		cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, (Flowable) exp));
                 return cframe;
	}
	#endregion matching comp sharedind
	#region matching comp wfeenv
    /// <summary>
    /// Matches a z158839 compound and processes its arguments through z163485 and continuation 109.
    /// </summary>
    public Flowable z163491(Sexp exp, Frame cframe, Environment env, Globals globals) 
	{
		if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839)) == null )  return KStream.theEmptyStream;

		return m63490((( Compound ) exp ).cdr, cframe, env, globals );
	}
    /// <summary>
    /// An empty list fails. The head is matched by z163485, and each resulting frame goes to
    /// continuation 109 with the rest of the list.
    /// </summary>
    public Flowable m63490(Compound exp, Frame cframe, Environment env, Globals globals) 
	{
		if ( exp != Compound.nil) {
		Flowable _z163485 = z163485(exp.car, cframe, env, globals);
	 return _z163485.flatmap(new GenericInternalFunction(this, 109,exp.cdr,env,globals));
	}
		else  return KStream.theEmptyStream ;
	}
    /// <summary>
    /// Accepts exactly one argument, binds it with z163487, and then checks the guard with z163489.
    /// </summary>
    public Flowable z163483(Compound exp, Frame cframe, Environment env, Globals globals) 
	{
		if (!( exp != Compound.nil )) return KStream.theEmptyStream;
		if (!( exp.cdr == Compound.nil )) return KStream.theEmptyStream;
		return z163489(z163487(exp.car, cframe, env, globals), env, globals);
	}
    /// <summary>
    /// Applies the guard m63486 in the adjoined environment. Several results go to continuation
    /// 108, which carries the frame.
    /// </summary>
    public Flowable z163489(Flowable matchresult, Environment env, Globals globals) 
	{
		if ( matchresult == KStream.theEmptyStream )  return KStream.theEmptyStream ;
		Flowable someresult = null ;

		someresult = m63486(env.adjoin((Frame) matchresult), globals );
		   if ( someresult == KStream.theEmptyStream )  return KStream.theEmptyStream ;
	   else if ( someresult.isSingletonStream() ) { if ( someresult != Globals.FALSE )  return (Flowable) matchresult; return KStream.theEmptyStream ;}
		else  return someresult.flatmap(new GenericInternalFunction(this, 108, matchresult));
	}
	#endregion matching comp wfeenv
	#endregion matching comp antiunification
	#endregion matching 
	}

	#endregion la clase Zenletia.JLCA.Maps.java_util_Arrays_sort
}
