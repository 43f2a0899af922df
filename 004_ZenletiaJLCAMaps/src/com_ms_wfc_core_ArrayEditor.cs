/*
 * Defines three closures, each of which rewrites a call form by ordered rule matching. Each apply
 * binds its arguments under Symbols.z117299 through MUtils.mmpat, and Evaluate then tries the
 * rules in turn on the head of that binding. A rule returns either a Frame of bindings or
 * KStream.theEmptyStream. The first non-empty result is adjoined to the environment before the
 * rule's right-hand side is computed from lookups in it. The createNewInstance closure splits its
 * first pattern across a flatmap that re-enters the object through call, so the state needed by
 * the later step travels in an object array.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_dpsf00_nmtq.xxxx;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_dpsf00_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_wfc_core_ArrayEditor : ClosureAtom
    {
        public com_ms_wfc_core_ArrayEditor( Environment env ) : base( env )
        {
        }

        /// <summary>
        /// Matches any expression without adding bindings, by returning the frame it was given.
        /// </summary>
        public Flowable MatchFirstRule( Sexp expr, Frame cframe, Environment env, Globals globals )
        {
            {
            }
            ;
            return cframe;
        }

        public Flowable MatchFallbackRule( Sexp expr, Frame cframe, Environment env, Globals globals )
        {
            {
            }
            ;
            return cframe;
        }

        public override Flowable apply ( Compound args, Flowable exp, Globals globals )
        {
            Environment matched = null;
            matched = MUtils.mmpat( Symbols.z117299, args, env );
            return
            
            Evaluate( matched, globals );
        }

        public Flowable Evaluate ( Environment env, Globals globals )
        {
            Sexp head = env.lookupVariable( Symbols.z117299 ).getHead();
            Flowable empty = null;
            Frame cframe = PairFrame.nil;
            if ( ( empty = MatchFirstRule( head, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream )
            {
                env = env.adjoin( (Frame)empty.getHead() );
                // The result is the function bound to Symbols.z117311, applied to an argument list
                // built from Literals.m17312 and Compound.nil through Compound.consFunc.
                return
                
                env.lookupVariable( Symbols.z117311 ).apply( ( (Sexp)Literals.m17312 ).cross( ( (InternalFunction)Compound.consFunc ), ( (Flowable)Compound.nil ) ), null, globals );
            }
            else if ( ( empty = MatchFallbackRule( head, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream )
            {
                env = env.adjoin( (Frame)empty.getHead() );
                return
                
                Compound.nil;
            }
            // Reached only when both rules return KStream.theEmptyStream.
            return
            
            Globals.FALSE;
        }
    }
}

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Handles the form headed by Symbols.z117323 with exactly two arguments, rewriting it into a
    /// nested call that takes the second argument.
    /// </summary>
    public class com_ms_wfc_core_ArrayEditor_ArrayEditor : ClosureAtom
    {
        public com_ms_wfc_core_ArrayEditor_ArrayEditor( Environment env ) : base( env )
        {
        }

        public Flowable MatchFirstRule( Sexp exp, Frame cframe, Environment env, Globals globals )
        {
            // A non-null result from wfeFunctorCheckExpression means the functor is
            // Symbols.z117323. That result is treated as a Compound whose cdr holds the arguments
            // that follow the functor.
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)Symbols.z117323 ) ) != null )
                return
                
                BindArguments( ( (Compound)exp ).cdr, cframe, env, globals );
            else
                return
                
                KStream.theEmptyStream;
        }

        public Flowable BindArguments( Compound exp, Frame cframe, Environment env, Globals globals )
        {
            // Exactly two arguments are required. For (F a b), a is bound to Symbols.z117319 and b
            // to Symbols.m17320, each added onto the frame passed in. One or three arguments give
            // KStream.theEmptyStream.
            if ( exp.Length() == 2 )
            {
                cframe = cframe.addBinding( new Binding( Symbols.z117319, ( (Flowable)exp.car ) ) );
                exp = exp.cdr;
                cframe = cframe.addBinding( new Binding( Symbols.m17320, ( (Flowable)exp.car ) ) );
                exp = exp.cdr;
                return
                
                cframe;
            }
            else
                return
                
                KStream.theEmptyStream;
        }

        public Flowable MatchFallbackRule( Sexp exp, Frame cframe, Environment env, Globals globals )
        {
            {
            }
            ;
            return cframe;
        }

        public override Flowable apply ( Compound args, Flowable exp, Globals globals )
        {
            Environment matched = null;
            matched = MUtils.mmpat( Symbols.z117299, args, env );
            return
            
            Evaluate( matched, globals );
        }

        public Flowable Evaluate ( Environment env, Globals globals )
        {
            Sexp head = env.lookupVariable( Symbols.z117299 ).getHead();
            Flowable empty = null;
            Frame cframe = PairFrame.nil;
            if ( ( empty = MatchFirstRule( head, cframe, env, globals ) ) != KStream.theEmptyStream )
            {
                env = env.adjoin( (Frame)empty.getHead() );
                // Read from the inside out, this computes m17324(z117325(m17326(),
                // z117327(m17328(v)))), where v is the value bound to Symbols.m17320. Each
                // argument list is built with Compound.consFunc and closed with Compound.nil, and
                // m17326 is called with no arguments.
                return
                
                env.lookupVariable( Symbols.m17324 ).apply( env.lookupVariable( Symbols.z117325 ).apply( env.lookupVariable( Symbols.m17326 ).apply( (Compound)Compound.nil, null, globals ).cross( ( (InternalFunction)Compound.consFunc ), env.lookupVariable( Symbols.z117327 ).apply( env.lookupVariable( Symbols.m17328 ).apply( env.lookupVariable( Symbols.m17320 ).cross( ( (InternalFunction)Compound.consFunc ), ( (Flowable)Compound.nil ) ), null, globals ).cross( ( (InternalFunction)Compound.consFunc ), ( (Flowable)Compound.nil ) ), null, globals ).cross( ( (InternalFunction)Compound.consFunc ), ( (Flowable)Compound.nil ) ) ), null, globals ).cross( ( (InternalFunction)Compound.consFunc ), ( (Flowable)Compound.nil ) ), null, globals );
            }
            else if ( ( empty = MatchFallbackRule( head, cframe, env, globals ) ) != KStream.theEmptyStream )
            {
                env = env.adjoin( (Frame)empty.getHead() );
                return
                
                Compound.nil;
            }
            return
            
            Globals.FALSE;
        }
    }
}

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Tries three rules in order. The first is a Symbols.z117323 form whose first argument is a
    /// two-argument Symbols.z117339 form, followed by exactly one more argument. The second is a
    /// one-argument Symbols.m17344 form, and the third is the fallback.
    /// </summary>
    public class com_ms_wfc_core_ArrayEditor_createNewInstance : ClosureAtom
    {
        public com_ms_wfc_core_ArrayEditor_createNewInstance( Environment env ) : base( env )
        {
        }
        
        public Flowable MatchFallbackRule( Sexp expr, Frame cframe, Environment env, Globals globals )
        {
            {
            }
            ;
            return cframe;
        }

        public Flowable MatchSecondRule( Sexp exp, Frame cframe, Environment env, Globals globals )
        {
            // Matches only (m17344 x); BindSecondRuleArgument then binds x to Symbols.m17320.
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)Symbols.m17344 ) ) != null )
                return
                
                BindSecondRuleArgument( ( (Compound)exp ).cdr, cframe, env, globals );
            else
                return
                
                KStream.theEmptyStream;
        }

        public Flowable BindSecondRuleArgument( Compound exp, Frame cframe, Environment env, Globals globals )
        {
            // The argument list must hold exactly one element, meaning it is non-empty and its
            // tail is Compound.nil. Both (m17344) and (m17344 a b) yield KStream.theEmptyStream.
            if ( exp != Compound.nil && exp.cdr == Compound.nil )
            {
                cframe = cframe.addBinding( new Binding( Symbols.m17320, ( (Flowable)exp.car ) ) );
                return
                
                cframe;
            }
            else
                return
                
                KStream.theEmptyStream;
        }

        public Flowable MatchFirstRule( Sexp exp, Frame cframe, Environment env, Globals globals )
        {
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)Symbols.z117323 ) ) != null )
                return
                
                MatchFirstRuleArguments( ( (Compound)exp ).cdr, cframe, env, globals );
            else
                return
                
                KStream.theEmptyStream;
        }

        public Flowable MatchFirstRuleArguments( Compound exp, Frame cframe, Environment env, Globals globals )
        {
            // An empty argument list fails at once, because the first argument must be the type
            // expression, which is matched before the remaining arguments are looked at.
            if ( exp != Compound.nil )
            {
                Flowable flowable = MatchTypeExpression( exp.car, cframe, env, globals );
                var val = this;
                int label = 0;
                // The rest of the argument list, env and globals are stored in that order as
                // state[0], state[1] and state[2], which is the layout call reads back for label
                // 0. The frame itself is not stored, because flatmap supplies it as the argument.
                object[] state = new object[] { (object)exp.cdr, (object)env, (object)globals };
                // flatmap hands frames from the type match to a GenericInternalFunction built with
                // this object, label 0 and the saved state, which matches the signature of call.
                return
                
                flowable.flatmap( ( (InternalFunction)new GenericInternalFunction( val, label, state ) ) );
            }
            else
                return
                
                KStream.theEmptyStream;
        }

        /// <summary>
        /// Completes the first rule by binding the single remaining argument to Symbols.m17320 on
        /// the frame that already holds the type-expression bindings. For (z117323 (z117339 t n)
        /// v), the final frame binds m17336 to t, z117319 to n and m17320 to v.
        /// </summary>
        public Flowable BindRemainingArgument( Compound exp, Frame cframe, Environment env, Globals globals )
        {
            if ( exp != Compound.nil && exp.cdr == Compound.nil )
            {
                cframe = cframe.addBinding( new Binding( Symbols.m17320, ( (Flowable)exp.car ) ) );
                return
                
                cframe;
            }
            else
                return
                
                KStream.theEmptyStream;
        }

        public Flowable MatchTypeExpression( Sexp exp, Frame cframe, Environment env, Globals globals )
        {
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)Symbols.z117339 ) ) != null )
                return
                
                BindTypeExpression( ( (Compound)exp ).cdr, cframe, env, globals );
            else
                return
                
                KStream.theEmptyStream;
        }

        public Flowable BindTypeExpression( Compound exp, Frame cframe, Environment env, Globals globals )
        {
            // Requires exactly two arguments: the first is bound to Symbols.m17336 and the second
            // to Symbols.z117319.
            if ( exp.Length() == 2 )
            {
                cframe = cframe.addBinding( new Binding( Symbols.m17336, ( (Flowable)exp.car ) ) );
                exp = exp.cdr;
                cframe = cframe.addBinding( new Binding( Symbols.z117319, ( (Flowable)exp.car ) ) );
                exp = exp.cdr;
                return
                
                cframe;
            }
            else
                return
                
                KStream.theEmptyStream;
        }

        /// <summary>
        /// Callback entry for the flatmap in MatchFirstRuleArguments. Label 0 continues with the
        /// remaining arguments, and any other label returns null.
        /// </summary>
        public override Flowable call( int label, object[] state, Sexp arg )
        {
            Flowable result = null;
            if ( label == 0 )
                result = BindRemainingArgument( (Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2] );
            return
            
            result;
        }

        public override Flowable apply ( Compound args, Flowable exp, Globals globals )
        {
            Environment matched = null;
            matched = MUtils.mmpat( Symbols.z117299, args, env );
            return
            
            Evaluate( matched, globals );
        }
        
        public Flowable Evaluate ( Environment env, Globals globals )
        {
            Sexp head = env.lookupVariable( Symbols.z117299 ).getHead();
            Flowable empty = null;
            Frame cframe = PairFrame.nil;
            if ( ( empty = MatchFirstRule( head, cframe, env, globals ) ) != KStream.theEmptyStream )
            {
                env = env.adjoin( (Frame)empty.getHead() );
                // The first rule's value is whatever is bound to Symbols.z117303 in the adjoined
                // environment.
                return
                
                env.lookupVariable( Symbols.z117303 );
            }
            else if ( ( empty = MatchSecondRule( head, cframe, env, globals ) ) != KStream.theEmptyStream )
            {
                env = env.adjoin( (Frame)empty.getHead() );
                // The second rule calls the function bound to Symbols.z117345 with an empty
                // argument list.
                return
                
                env.lookupVariable( Symbols.z117345 ).apply( (Compound)Compound.nil, null, globals );
            }
            else if ( ( empty = MatchFallbackRule( head, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream )
            {
                env = env.adjoin( (Frame)empty.getHead() );
                return
                
                Compound.nil;
            }
            // Reached only when all three rules yield KStream.theEmptyStream.
            return
            
            Globals.FALSE;
        }
    }
}
