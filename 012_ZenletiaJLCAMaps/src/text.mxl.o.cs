/*
 * Each class is a closure that puts its call arguments into a fresh environment under the
 * Arguments variable and then runs Evaluate on that environment. Evaluate takes the head of the
 * argument list and tries two matchers in a fixed order: a primary or entry-pair matcher, then a
 * fallback. The first result that is not the empty stream is adjoined to the environment as a
 * frame. A primary match runs the Action closure, or a chain of three functions in the
 * field-position case. A fallback match returns Compound.nil, and when neither matches the result
 * is Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    // REGIONS:
    // - kbwb_Compiled_MXL_Method_Definition

    #region kbwb_Compiled_MXL_Method_Definition
    public class java_text_EntryPair: ClosureAtom
    {

        /// <summary>
        /// The environment passed in is kept by the base class, and apply later builds each call
        /// environment from it.
        /// </summary>
        public java_text_EntryPair( Environment env ): base( env ) {}

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment callEnv = null;
// The whole argument list is bound to the Arguments variable, and Evaluate reads it back from
// there instead of taking args directly.
callEnv = MUtils.mmpat(TextMapSymbols.Variables.Arguments, args, env);

return Evaluate( callEnv, globals );
        }

 public Flowable Evaluate(Environment env, Globals globals)
        {
// getHead takes the first element of the argument list, so only the first argument is matched
// against.
Sexp expr = env.lookupVariable( TextMapSymbols.Variables.Arguments ).getHead();
Flowable exp = null;

// Both matchers start from the same empty frame, so bindings from a failed primary attempt cannot
// leak into the fallback.
Frame cframe = PairFrame.nil;
// Order matters here: the fallback is consulted only when the primary matcher yields the empty
// stream.
if( ( exp = MatchPrimary( expr, cframe, env, globals) ) != KStream.theEmptyStream)
{ env = env.adjoin( (Frame)exp.getHead() );
// Action is looked up after the match frame is adjoined, so it is resolved in an environment that
// includes any bindings the match produced, and it is called with no arguments.
return env.lookupVariable( TextMapSymbols.Variables.Action ).apply( Compound.nil, null, globals );
}
if( ( exp = MatchFallback( expr, cframe, env, globals) ) != KStream.theEmptyStream)
{ env = env.adjoin( (Frame)exp.getHead() );
return Compound.nil;
}
return Globals.FALSE;
        }


 public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
// The incoming frame is returned unchanged, with no check on the expression.
return cframe;
        }


 public Flowable MatchPrimary(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
// Like the fallback, this returns the incoming frame unchanged and adds no bindings.
return cframe;
        }


    }
    #endregion

    #region kbwb_Compiled_MXL_Method_Definition
    /// <summary>
    /// The matcher is the same entry-pair pattern used by the value class below.
    /// </summary>
    public class java_text_EntryPair_entryName: ClosureAtom
    {

        public java_text_EntryPair_entryName( Environment env ): base( env ) {}

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment callEnv = null;
callEnv = MUtils.mmpat(TextMapSymbols.Variables.Arguments, args, env);

return Evaluate( callEnv, globals );
        }

 public Flowable Evaluate(Environment env, Globals globals)
        {
Sexp expr = env.lookupVariable( TextMapSymbols.Variables.Arguments ).getHead();
Flowable exp = null;

Frame cframe = PairFrame.nil;
if( ( exp = MatchEntryPair( expr, cframe, env, globals) ) != KStream.theEmptyStream)
{ env = env.adjoin( (Frame)exp.getHead() );
// After a match, EntryName and EntryValue are visible to Action through the adjoined frame.
return env.lookupVariable( TextMapSymbols.Variables.Action ).apply( Compound.nil, null, globals );
}
if( ( exp = MatchFallback( expr, cframe, env, globals) ) != KStream.theEmptyStream)
{ env = env.adjoin( (Frame)exp.getHead() );
return Compound.nil;
}
return Globals.FALSE;
        }


 public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
return cframe;
        }


 public Flowable MatchEntryPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
// A non-null result is cast to Compound and its cdr is taken as the operand list, so the checked
// expression is expected to be a list headed by EntryPairFunctor.
if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, TextMapSymbols.Variables.EntryPairFunctor ) ) != null)
{
return BindEntry( ((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
        }


 public Flowable BindEntry(Compound exp, Frame cframe, Environment env, Globals globals)
        {
// Exactly two operands are required. For example, (functor a b) has the operand list (a b) of
// length 2 and binds EntryName=a and EntryValue=b, while one or three operands give the empty
// stream.
if( exp.Length() == 2 )
{
cframe = cframe.addBinding(new Binding(TextMapSymbols.Variables.EntryName, exp.car ) );
// The binding is added before advancing, so the second binding reads the next cell's car.
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(TextMapSymbols.Variables.EntryValue, exp.car ) );
exp = exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
        }


    }
    #endregion

    #region kbwb_Compiled_MXL_Method_Definition
    /// <summary>
    /// Its body matches the entryName class line for line, so a change to the pattern or bindings
    /// must be made in both classes.
    /// </summary>
    public class java_text_EntryPair_value: ClosureAtom
    {

        public java_text_EntryPair_value( Environment env ): base( env ) {}

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment callEnv = null;
callEnv = MUtils.mmpat(TextMapSymbols.Variables.Arguments, args, env);

return Evaluate( callEnv, globals );
        }

 public Flowable Evaluate(Environment env, Globals globals)
        {
Sexp expr = env.lookupVariable( TextMapSymbols.Variables.Arguments ).getHead();
Flowable exp = null;

Frame cframe = PairFrame.nil;
if( ( exp = MatchEntryPair( expr, cframe, env, globals) ) != KStream.theEmptyStream)
{ env = env.adjoin( (Frame)exp.getHead() );
return env.lookupVariable( TextMapSymbols.Variables.Action ).apply( Compound.nil, null, globals );
}
if( ( exp = MatchFallback( expr, cframe, env, globals) ) != KStream.theEmptyStream)
{ env = env.adjoin( (Frame)exp.getHead() );
return Compound.nil;
}
return Globals.FALSE;
        }


 public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
return cframe;
        }


 public Flowable MatchEntryPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, TextMapSymbols.Variables.EntryPairFunctor ) ) != null)
{
return BindEntry( ((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
        }


 public Flowable BindEntry(Compound exp, Frame cframe, Environment env, Globals globals)
        {
if( exp.Length() == 2 )
{
cframe = cframe.addBinding(new Binding(TextMapSymbols.Variables.EntryName, exp.car ) );
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(TextMapSymbols.Variables.EntryValue, exp.car ) );
exp = exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
        }


    }
    #endregion

    #region kbwb_Compiled_MXL_Method_Definition
    public class java_text_FieldPosition: ClosureAtom
    {

        public java_text_FieldPosition( Environment env ): base( env ) {}

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment callEnv = null;
callEnv = MUtils.mmpat(TextMapSymbols.Variables.Arguments, args, env);

return Evaluate( callEnv, globals );
        }

 public Flowable Evaluate(Environment env, Globals globals)
        {
Sexp expr = env.lookupVariable( TextMapSymbols.Variables.Arguments ).getHead();
Flowable exp = null;

Frame cframe = PairFrame.nil;
if( ( exp = MatchPrimary( expr, cframe, env, globals) ) != KStream.theEmptyStream)
{ env = env.adjoin( (Frame)exp.getHead() );
// This expression is evaluated from the inside out. InnerFunction receives the one-element list of
// FirstLiteral, and its result is paired with SecondLiteral into a two-element list passed to
// MiddleFunction. That result is then paired with ThirdLiteral and passed to OuterFunction, whose
// value is returned.
return env.lookupVariable( TextMapSymbols.Variables.OuterFunction ).apply( env.lookupVariable( TextMapSymbols.Variables.MiddleFunction ).apply( env.lookupVariable( TextMapSymbols.Variables.InnerFunction ).apply( TextMapSymbols.Constants.FirstLiteral.cross(Compound.consFunc, Compound.nil), null, globals ).cross(Compound.consFunc, TextMapSymbols.Constants.SecondLiteral.cross(Compound.consFunc, Compound.nil)), null, globals ).cross(Compound.consFunc, TextMapSymbols.Constants.ThirdLiteral.cross(Compound.consFunc, Compound.nil)), null, globals );
}
if( ( exp = MatchFallback( expr, cframe, env, globals) ) != KStream.theEmptyStream)
{ env = env.adjoin( (Frame)exp.getHead() );
return Compound.nil;
}
return Globals.FALSE;
        }


 public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
return cframe;
        }


 public Flowable MatchPrimary(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
// No bindings are added, so the three functions are resolved only from the environment that
// already existed.
return cframe;
        }
    }
    #endregion
}
