/*
 * Seeds an Environment in one fixed sequence: first a primitives hook, then integer codes bound to
 * keyword symbols, then one modifier registration per $-prefixed marker, and last an
 * InterleavedSpecialForm built on the same env and globals. The symbols come from KeywordSymbols
 * and the codes from IntegerConstants, both held in static fields, so every binding reuses the
 * same atom objects. Each step's result has forceAllSolutions called on it, in statement order.
 * Only initialize drives this sequence, and the class keeps no fields of its own.
 */
using System;
using System.Collections;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using FileBase = Zenletia.Kablok.Runtime.utils.FileBase;
using IntegerAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable;
using InterleavedSpecialForm = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efgjojujpot_norrerex.InterleavedSpecialForm;

namespace Zenletia.JLCA.Definitions
{
    /// <summary>
    /// Derives from FileBase and declares no fields, so everything initialize needs arrives through
    /// its env and globals parameters.
    /// </summary>
    public class BootstrapFile:FileBase
    {
        /// <summary>
        /// Binds three groups of keywords to small integer codes, and the numbering restarts in
        /// each group. access-private, access-default, access-protected and access-public get 0 to
        /// 3. public, protected, private, final and the modifier and statement words after them get
        /// 0 to 14 in statement order. unresolved and byte through void get 0 to 9, and null-type
        /// and last-primitive both get 13. A code is distinct only inside its group: 0 stands for
        /// access-private, public and unresolved alike, all bound to the one IntegerZero instance,
        /// and access-private is 0 while private is 2.
        /// </summary>
        public int initialize(Environment env, Globals globals)
        {
            // Runs before the keyword bindings so that any primitives they depend on are already
            // defined. m15394.initializeprimitives has an empty body.
            m15394.initializeprimitives(env);
            ((Sexp)env.defineVariable(KeywordSymbols.AccessPrivateKeyword, (Flowable) IntegerConstants.IntegerZero)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.AccessDefaultKeyword, (Flowable) IntegerConstants.IntegerOne)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.AccessProtectedKeyword, (Flowable) IntegerConstants.IntegerTwo)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.AccessPublicKeyword, (Flowable) IntegerConstants.IntegerThree)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.PublicKeyword, (Flowable) IntegerConstants.IntegerZero)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.ProtectedKeyword, (Flowable) IntegerConstants.IntegerOne)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.PrivateKeyword, (Flowable) IntegerConstants.IntegerTwo)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.FinalKeyword, (Flowable) IntegerConstants.IntegerThree)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.AbstractKeyword, (Flowable) IntegerConstants.IntegerFour)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.TransientKeyword, (Flowable) IntegerConstants.IntegerFive)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.VolatileKeyword, (Flowable) IntegerConstants.IntegerSix)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.NativeKeyword, (Flowable) IntegerConstants.IntegerSeven)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.StaticKeyword, (Flowable) IntegerConstants.IntegerEight)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.SynchronizedKeyword, (Flowable) IntegerConstants.IntegerNine)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.ReturnKeyword, (Flowable) IntegerConstants.IntegerTen)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.TryKeyword, (Flowable) IntegerConstants.IntegerEleven)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.ConstKeyword, (Flowable) IntegerConstants.IntegerTwelve)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.ContinueKeyword, (Flowable) IntegerConstants.IntegerThirteen)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.GotoKeyword, (Flowable) IntegerConstants.IntegerFourteen)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.UnresolvedKeyword, (Flowable) IntegerConstants.IntegerZero)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.ByteKeyword, (Flowable) IntegerConstants.IntegerOne)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.ShortKeyword, (Flowable) IntegerConstants.IntegerTwo)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.IntegerKeyword, (Flowable) IntegerConstants.IntegerThree)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.LongKeyword, (Flowable) IntegerConstants.IntegerFour)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.FloatKeyword, (Flowable) IntegerConstants.IntegerFive)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.DoubleKeyword, (Flowable) IntegerConstants.IntegerSix)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.BooleanKeyword, (Flowable) IntegerConstants.IntegerSeven)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.CharKeyword, (Flowable) IntegerConstants.IntegerEight)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.VoidKeyword, (Flowable) IntegerConstants.IntegerNine)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.NullTypeKeyword, (Flowable) IntegerConstants.IntegerThirteen)).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.LastPrimitiveKeyword, (Flowable) IntegerConstants.IntegerThirteen)).forceAllSolutions();
            // Each of the 21 calls from here on passes one $-prefixed marker from KeywordSymbols,
            // together with the same env and globals, to the modifier class whose name matches it.
            // Every $ marker declared in KeywordSymbols is passed exactly once.
            DefaultAccessModifier.m15450(KeywordSymbols.DefaultAccessMarker, env, globals).forceAllSolutions();
            ArrayModifier.m15470(KeywordSymbols.ArrayModifierMarker, env, globals).forceAllSolutions();
            PublicModifier.m15484(KeywordSymbols.PublicMarker, env, globals).forceAllSolutions();
            ProtectedModifier.z115497(KeywordSymbols.ProtectedMarker, env, globals).forceAllSolutions();
            // $protected-overrided is a marker separate from $protected, and it is registered
            // right after it.
            ProtectedOverridedModifier.z115513(KeywordSymbols.ProtectedOverridedMarker, env, globals).forceAllSolutions();
            PrivateModifier.z115525(KeywordSymbols.PrivateMarker, env, globals).forceAllSolutions();
            FinalModifier.m15538(KeywordSymbols.FinalMarker, env, globals).forceAllSolutions();
            AbstractModifier.m15570(KeywordSymbols.AbstractMarker, env, globals).forceAllSolutions();
            ConstModifier.m15596(KeywordSymbols.ConstMarker, env, globals).forceAllSolutions();
            TransientModifier.z115609(KeywordSymbols.TransientMarker, env, globals).forceAllSolutions();
            VolatileModifier.m15622(KeywordSymbols.VolatileMarker, env, globals).forceAllSolutions();
            NativeModifier.m15638(KeywordSymbols.NativeMarker, env, globals).forceAllSolutions();
            StaticModifier.m15658(KeywordSymbols.StaticMarker, env, globals).forceAllSolutions();
            SynchronizedModifier.m15678(KeywordSymbols.SynchronizedMarker, env, globals).forceAllSolutions();
            ShadowsModifier.z115691(KeywordSymbols.ShadowsMarker, env, globals).forceAllSolutions();
            OverridesModifier.m15708(KeywordSymbols.OverridesMarker, env, globals).forceAllSolutions();
            VirtualModifier.z115725(KeywordSymbols.VirtualMarker, env, globals).forceAllSolutions();
            OverloadsModifier.m15742(KeywordSymbols.OverloadsMarker, env, globals).forceAllSolutions();
            DelegateModifier.m15758(KeywordSymbols.DelegateMarker, env, globals).forceAllSolutions();
            NoBodyModifier.z115771(KeywordSymbols.NoBodyMarker, env, globals).forceAllSolutions();
            // The InterleavedSpecialForm that follows is created only after every marker is
            // registered, and it is forced in the same way. This method keeps no reference to the
            // instance.
            ReadonlyModifier.m15784(KeywordSymbols.ReadonlyMarker, env, globals).forceAllSolutions();
            ((Sexp)new InterleavedSpecialForm(env, globals)).forceAllSolutions();
            // Every path that finishes returns the constant 1. Nothing here catches an exception,
            // so a failure in any step leaves all later bindings and registrations undone.
            return 1;
        }
    }
}
