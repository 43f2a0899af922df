/*
 * Defines closures for the Kablok evaluator, one per mapped type. Each binds its call arguments to
 * the shared "expression" symbol, then hands that environment to a dispatch method. The dispatch
 * method tries two matcher methods in a fixed order on the head of that binding. The first matcher
 * whose result differs from KStream.theEmptyStream decides the answer: the value bound to
 * "not-map" for the first matcher, or Compound.nil for the second. If neither matcher succeeds,
 * the answer is Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq
{
	public partial class xxxxx
	{
	}
}

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq
{
	/// <summary>
	/// Holds the interned symbols that every closure below uses as variable names. They are static,
	/// so they are initialized before first use, and a change to either field affects every closure
	/// at once.
	/// </summary>
	public class xxxx
	{
		/// <summary>
		/// Names the variable that apply binds the arguments under and that each dispatch method
		/// reads back.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m41878 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		/// <summary>
		/// Names the variable returned on a first-matcher success; its value comes from whatever
		/// binding the environment holds after the matcher's frame is adjoined.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m41882 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-map");
		
	}
}

namespace Zenletia.JLCA.Maps
{
	/// <summary>
    ///Java Map for java.security.acl.Acl
	/// </summary>
	public class java_security_acl_Acl : ClosureAtom
	{
		
        /// <summary>
        /// Stores the defining environment in the base class, which apply later passes as base.env
        /// when it binds the arguments.
        /// </summary>
        public java_security_acl_Acl(Environment env) : base(env) 
		{ 
		}

        /// <summary>
        /// Builds the environment the dispatch method depends on; without the "expression" binding
        /// made here, the lookup in m41880 would have no input to read.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            Environment eframe = null;
            // mmpat receives the "expression" symbol, the argument list and the captured
            // environment, and returns the environment that is passed on below.
            eframe = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41878, args, base.env);
            return m41880(eframe, globals);
        }


        
/// <summary>
/// Checks in order, and the order matters: once the first matcher's result differs from
/// KStream.theEmptyStream, the "not-map" value is returned and z141883 is never called. Both
/// matchers return their cframe argument, here PairFrame.nil, so which branch runs depends on how
/// that value compares with KStream.theEmptyStream.
/// </summary>
public Flowable m41880(Environment env, Globals globals)
{
    // Only the head of the bound value is matched; the rest of it is not examined.
    Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41878).getHead();
    Flowable quasiResult_ = null;
    // Each attempt starts from the empty frame PairFrame.nil, so no bindings carry over from one
    // attempt to the next.
    if((quasiResult_ = z141881(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    {
        // The head of the matcher's result is cast to Frame and adjoined, so its bindings are
        // visible to the lookup that follows. The cast throws InvalidCastException if that head is
        // not a Frame.
        env = env.adjoin((Frame)((quasiResult_).getHead()));
        // The lookup runs on the extended env, so a binding for "not-map" in the matcher's frame
        // is visible here.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41882);
    }
    if((quasiResult_ = z141883(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    {
        env = env.adjoin((Frame)((quasiResult_).getHead()));
        return Compound.nil;
    }
    // Neither matcher produced a result, so the closure answers Globals.FALSE.
    return Globals.FALSE;
}

/// <summary>
/// Second-branch matcher; it ignores expr, env and globals and returns the frame it was given.
/// </summary>
public Flowable z141883(Sexp expr, Frame cframe, Environment env, Globals globals)
{
    return cframe;
}

/// <summary>
/// First-branch matcher; like z141883, it returns cframe unchanged, so its result depends only on
/// the frame the caller passes in.
/// </summary>
public Flowable z141881(Sexp expr, Frame cframe, Environment env, Globals globals)
{
    return cframe;
}

	}
}

namespace Zenletia.JLCA.Maps
{
	/// <summary>
    ///Java Map for java.security.acl.AclEntry
	/// </summary>
	public class java_security_acl_AclEntry : ClosureAtom
	{
		
        /// <summary>
        /// Keeps env as the closure's captured environment, which apply uses as the base for the
        /// argument binding.
        /// </summary>
        public java_security_acl_AclEntry(Environment env) : base(env) 
		{ 
		}

        /// <summary>
        /// Binds the arguments under "expression", then hands the resulting environment to m41888.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            Environment eframe = null;
            eframe = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41878, args, base.env);
            return m41888(eframe, globals);
        }


        
/// <summary>
/// Dispatches in the same order as m41880: a z141889 success returns the "not-map" value, then
/// m41890 is tried, and FALSE is the fallback.
/// </summary>
public Flowable m41888(Environment env, Globals globals)
{
    Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41878).getHead();
    Flowable quasiResult_ = null;
    if((quasiResult_ = z141889(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    {
        env = env.adjoin((Frame)((quasiResult_).getHead()));
        // Read after the adjoin, so bindings from z141889's frame are visible to this lookup.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41882);
    }
    if((quasiResult_ = m41890(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    {
        env = env.adjoin((Frame)((quasiResult_).getHead()));
        return Compound.nil;
    }
    return Globals.FALSE;
}

/// <summary>
/// Returns the given frame without looking at the expression.
/// </summary>
public Flowable m41890(Sexp expr, Frame cframe, Environment env, Globals globals)
{
    return cframe;
}

public Flowable z141889(Sexp expr, Frame cframe, Environment env, Globals globals)
{
    return cframe;
}

	}
}

namespace Zenletia.JLCA.Maps
{
	/// <summary>
    ///Java Map for java.security.acl.AclNotFoundException
	/// </summary>
	public class java_security_acl_AclNotFoundException : ClosureAtom
	{
		
        /// <summary>
        /// The captured environment becomes base.env for the argument binding in apply.
        /// </summary>
        public java_security_acl_AclNotFoundException(Environment env) : base(env) 
		{ 
		}

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            Environment eframe = null;
            eframe = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41878, args, base.env);
            // Passes the bound environment to z141895, which reads the "expression" variable from
            // it.
            return z141895(eframe, globals);
        }


        
/// <summary>
/// Here the first-tried matcher is m41896 and the second is z141897; the matcher's name prefix does
/// not tell which branch it serves.
/// </summary>
public Flowable z141895(Environment env, Globals globals)
{
    Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41878).getHead();
    Flowable quasiResult_ = null;
    if((quasiResult_ = m41896(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    {
        env = env.adjoin((Frame)((quasiResult_).getHead()));
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41882);
    }
    if((quasiResult_ = z141897(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    {
        env = env.adjoin((Frame)((quasiResult_).getHead()));
        // Reached only when m41896 failed and z141897 succeeded.
        return Compound.nil;
    }
    return Globals.FALSE;
}

public Flowable z141897(Sexp expr, Frame cframe, Environment env, Globals globals)
{
    return cframe;
}

/// <summary>
/// First-branch matcher; it hands cframe back unchanged.
/// </summary>
public Flowable m41896(Sexp expr, Frame cframe, Environment env, Globals globals)
{
    return cframe;
}

	}
}

namespace Zenletia.JLCA.Maps
{
	/// <summary>
    ///Java Map for java.security.acl.Group
	/// </summary>
	public class java_security_acl_Group : ClosureAtom
	{
		
        public java_security_acl_Group(Environment env) : base(env) 
		{ 
		}

        /// <summary>
        /// Same binding step as the other closures; m41902 expects "expression" to be bound in the
        /// environment it receives.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            Environment eframe = null;
            eframe = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41878, args, base.env);
            return m41902(eframe, globals);
        }


        
/// <summary>
/// z141903 is tried first and decides the "not-map" result; m41904 is tried second and gives
/// Compound.nil.
/// </summary>
public Flowable m41902(Environment env, Globals globals)
{
    Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41878).getHead();
    Flowable quasiResult_ = null;
    if((quasiResult_ = z141903(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    {
        env = env.adjoin((Frame)((quasiResult_).getHead()));
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41882);
    }
    if((quasiResult_ = m41904(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    {
        env = env.adjoin((Frame)((quasiResult_).getHead()));
        return Compound.nil;
    }
    return Globals.FALSE;
}

/// <summary>
/// Second-branch matcher; the result is its cframe input as given.
/// </summary>
public Flowable m41904(Sexp expr, Frame cframe, Environment env, Globals globals)
{
    return cframe;
}

public Flowable z141903(Sexp expr, Frame cframe, Environment env, Globals globals)
{
    return cframe;
}

	}
}

namespace Zenletia.JLCA.Maps
{
	/// <summary>
    ///Java Map for java.security.acl.LastOwnerException
	/// </summary>
	public class java_security_acl_LastOwnerException : ClosureAtom
	{
		
        public java_security_acl_LastOwnerException(Environment env) : base(env) 
		{ 
		}

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            Environment eframe = null;
            eframe = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41878, args, base.env);
            // z141909 receives the environment built by mmpat, not base.env directly.
            return z141909(eframe, globals);
        }


        
/// <summary>
/// m41910 is tried first here, then z141911; FALSE is returned when both fail.
/// </summary>
public Flowable z141909(Environment env, Globals globals)
{
    Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41878).getHead();
    Flowable quasiResult_ = null;
    if((quasiResult_ = m41910(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    {
        env = env.adjoin((Frame)((quasiResult_).getHead()));
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41882);
    }
    if((quasiResult_ = z141911(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    {
        env = env.adjoin((Frame)((quasiResult_).getHead()));
        return Compound.nil;
    }
    return Globals.FALSE;
}

public Flowable z141911(Sexp expr, Frame cframe, Environment env, Globals globals)
{
    return cframe;
}

/// <summary>
/// First-branch matcher; it returns the incoming frame.
/// </summary>
public Flowable m41910(Sexp expr, Frame cframe, Environment env, Globals globals)
{
    return cframe;
}

	}
}

namespace Zenletia.JLCA.Maps
{
	/// <summary>
    ///Java Map for java.security.acl.NotOwnerException
	/// </summary>
	public class java_security_acl_NotOwnerException : ClosureAtom
	{
		
        public java_security_acl_NotOwnerException(Environment env) : base(env) 
		{ 
		}

        /// <summary>
        /// Binds the arguments under "expression" and passes the resulting environment to m41916.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            Environment eframe = null;
            eframe = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41878, args, base.env);
            return m41916(eframe, globals);
        }


        
/// <summary>
/// Tries z141917 before m41918; only the first success counts.
/// </summary>
public Flowable m41916(Environment env, Globals globals)
{
    Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41878).getHead();
    Flowable quasiResult_ = null;
    if((quasiResult_ = z141917(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    {
        env = env.adjoin((Frame)((quasiResult_).getHead()));
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41882);
    }
    if((quasiResult_ = m41918(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    {
        env = env.adjoin((Frame)((quasiResult_).getHead()));
        return Compound.nil;
    }
    // Fallback once both matchers have come back as KStream.theEmptyStream.
    return Globals.FALSE;
}

public Flowable m41918(Sexp expr, Frame cframe, Environment env, Globals globals)
{
    return cframe;
}

public Flowable z141917(Sexp expr, Frame cframe, Environment env, Globals globals)
{
    return cframe;
}

	}
}

namespace Zenletia.JLCA.Maps
{
	/// <summary>
    ///Java Map for java.security.acl.Owner
	/// </summary>
	public class java_security_acl_Owner : ClosureAtom
	{
		
        public java_security_acl_Owner(Environment env) : base(env) 
		{ 
		}

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            Environment eframe = null;
            // The argument binding goes into the environment derived from base.env; z141923 reads
            // it back.
            eframe = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41878, args, base.env);
            return z141923(eframe, globals);
        }


        
/// <summary>
/// m41924 is tried first and z141925 second, mirroring z141895.
/// </summary>
public Flowable z141923(Environment env, Globals globals)
{
    Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41878).getHead();
    Flowable quasiResult_ = null;
    if((quasiResult_ = m41924(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    {
        env = env.adjoin((Frame)((quasiResult_).getHead()));
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41882);
    }
    if((quasiResult_ = z141925(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    {
        env = env.adjoin((Frame)((quasiResult_).getHead()));
        // Returns nil even though env was just extended; the new bindings are not read on this
        // branch.
        return Compound.nil;
    }
    return Globals.FALSE;
}

public Flowable z141925(Sexp expr, Frame cframe, Environment env, Globals globals)
{
    return cframe;
}

public Flowable m41924(Sexp expr, Frame cframe, Environment env, Globals globals)
{
    return cframe;
}

	}
}

namespace Zenletia.JLCA.Maps
{
	/// <summary>
    ///Java Map for java.security.acl.Permission
	/// </summary>
	public class java_security_acl_Permission : ClosureAtom
	{
		
        public java_security_acl_Permission(Environment env) : base(env) 
		{ 
		}

        /// <summary>
        /// Binds the arguments, then dispatches through m41930.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            Environment eframe = null;
            eframe = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41878, args, base.env);
            return m41930(eframe, globals);
        }


        
/// <summary>
/// z141931 decides the "not-map" branch and m41932 the Compound.nil branch, tried in that order.
/// </summary>
public Flowable m41930(Environment env, Globals globals)
{
    Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41878).getHead();
    Flowable quasiResult_ = null;
    if((quasiResult_ = z141931(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    {
        env = env.adjoin((Frame)((quasiResult_).getHead()));
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_bdm00_nmtq.xxxx.m41882);
    }
    if((quasiResult_ = m41932(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    {
        env = env.adjoin((Frame)((quasiResult_).getHead()));
        return Compound.nil;
    }
    return Globals.FALSE;
}

public Flowable m41932(Sexp expr, Frame cframe, Environment env, Globals globals)
{
    return cframe;
}

/// <summary>
/// First-branch matcher; it returns cframe unchanged and ignores its other arguments.
/// </summary>
public Flowable z141931(Sexp expr, Frame cframe, Environment env, Globals globals)
{
    return cframe;
}

	}
}
