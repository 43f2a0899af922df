/*
 * Holds a table of shared atom constants as public static fields of one partial class, with no
 * methods and no control flow. Most fields wrap short texts: keywords with and without trailing
 * spaces, uppercase tag names, messages, and fragments of Java-syntax source that often end in
 * CRLF plus indentation. A few fields wrap small integers, and one wraps a float. Every field with
 * an initializer builds its atom once during the type's static initialization. Fields without an
 * initializer stay null until some code assigns them, and every field stays writable by any
 * caller.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    
    public partial class xxxxx
    {
        
        /// <summary>
        /// Each field from here on is built with its own new StringAtom call, so each one is a
        /// distinct object. The fields are public and not readonly, so if any code replaces one,
        /// every later reader of the class sees the replacement.
        /// </summary>
        public static StringAtom z110223 = new StringAtom("MapDefException");
        
        public static StringAtom z112029 = new StringAtom("CLASS");
        
        /// <summary>
        /// The integer atoms below wrap plain int values. This class does not say what any of the
        /// numbers mean, so change one only after checking every reader of that field.
        /// </summary>
        public static IntegerAtom m3852 = new IntegerAtom(16);
        
        public static IntegerAtom m984 = new IntegerAtom(4);
        
        public static IntegerAtom z18401 = new IntegerAtom(2);
        
        /// <summary>
        /// The trailing space lets a following token be joined without a separator. For example,
        /// this text followed by "main" gives "void main". z127927 holds the same five characters
        /// as a separate instance, and z11473 holds the bare word without the space.
        /// </summary>
        public static StringAtom z1705 = new StringAtom("void ");
        
        public static StringAtom m29854 = new StringAtom("Restrictions");
        
        public static StringAtom z123177 = new StringAtom("ext");
        
        /// <summary>
        /// m7540 has the same text "RAP", but the two fields are separate objects built by separate
        /// constructor calls. Code that compares atoms by reference will not treat them as the same
        /// value, while code that compares text will.
        /// </summary>
        public static StringAtom z137825 = new StringAtom("RAP");
        
        /// <summary>
        /// m152 holds the same two-colon text as a separate atom, so changing one field does not
        /// change the other.
        /// </summary>
        public static StringAtom m150 = new StringAtom("::");
        
        public static StringAtom m7562 = new StringAtom("native ");
        
        public static StringAtom m27874 = new StringAtom("warnings");
        
        public static StringAtom m5858 = new StringAtom("A ");
        
        public static IntegerAtom m5510 = new IntegerAtom(5);
        
        /// <summary>
        /// The text is two CR LF pairs, four characters in all. Written after a line that already
        /// ended, it leaves one blank line.
        /// </summary>
        public static StringAtom m11806 = new StringAtom("\r\n\r\n");
        
        public static StringAtom m21080 = new StringAtom("FIELDDECL");
        
        public static StringAtom m37430 = new StringAtom("true");
        
        public static StringAtom z129969 = new StringAtom("END");
        
        public static StringAtom m980 = new StringAtom("<<");
        
        /// <summary>
        /// This is the zero-valued integer atom. z1225 holds one and z18401 holds two; each is a
        /// separate object.
        /// </summary>
        public static IntegerAtom z132467 = new IntegerAtom(0);
        
        /// <summary>
        /// The leading exclamation mark is part of the text. The string differs from the _NAME
        /// style tags further down, which start with an underscore instead.
        /// </summary>
        public static StringAtom m37720 = new StringAtom("!NAME");
        
        public static StringAtom z11663 = new StringAtom("sub ");
        
        public static StringAtom z134541 = new StringAtom("{ ");
        
        public static StringAtom z114647 = new StringAtom("super");
        
        public static StringAtom m31706 = new StringAtom("_EXTENDS");
        
        public static StringAtom m17134 = new StringAtom("_FIELDS");
        
        /// <summary>
        /// Colon followed by one space. z130509 at 2608 adds a leading space as well, giving " : ".
        /// </summary>
        public static StringAtom m2604 = new StringAtom(": ");
        
        public static IntegerAtom m32482 = new IntegerAtom(8);
        
        public static StringAtom m13296 = new StringAtom("veto");
        
        public static IntegerAtom z1225 = new IntegerAtom(1);
        
        public static StringAtom z134387 = new StringAtom("% ");
        
        public static IntegerAtom z1989 = new IntegerAtom(3);
        
        public static StringAtom m6858 = new StringAtom("/*");
        
        /// <summary>
        /// The text closes a block comment and then ends the line with CR LF. m5844 holds identical
        /// text in a separate atom.
        /// </summary>
        public static StringAtom m12142 = new StringAtom("*/\r\n");
        
        public static StringAtom z123035 = new StringAtom("RULEI");
        
        public static StringAtom m8138 = new StringAtom("FINAL");
        
        public static StringAtom z116931 = new StringAtom("DELEGATION_OF");
        
        public static StringAtom z1151 = new StringAtom("class ");
        
        /// <summary>
        /// CR LF followed by two spaces starts a new line indented by two. Many fragments below end
        /// with this same sequence, so text appended after them lands at that indentation.
        /// </summary>
        public static StringAtom m30490 = new StringAtom("\r\n  ");
        
        public static StringAtom z133859 = new StringAtom("TO");
        
        public static StringAtom m2090 = new StringAtom("BODY");
        
        public static StringAtom z130397 = new StringAtom("init");
        
        public static StringAtom m20642 = new StringAtom("PUBLIC");
        
        public static StringAtom z16547 = new StringAtom("visibility");
        
        public static StringAtom m17304 = new StringAtom("_INTERFACES");
        
        public static StringAtom z1905 = new StringAtom(" extends ");
        
        /// <summary>
        /// Question mark followed by three spaces. m26282 holds the same four characters
        /// separately, so the spacing counts and must stay exact.
        /// </summary>
        public static StringAtom m1958 = new StringAtom("?   ");
        
        public static StringAtom z135677 = new StringAtom("RAM");
        
        public static StringAtom m7866 = new StringAtom("implements ");
        
        /// <summary>
        /// Closing brace followed by CR LF. z134551 holds identical text as another instance.
        /// </summary>
        public static StringAtom m6492 = new StringAtom("}\r\n");
        
        public static StringAtom m364 = new StringAtom("end;");
        
        public static StringAtom m1594 = new StringAtom(")");
        
        public static StringAtom z17563 = new StringAtom("RAWADD");
        
        public static IntegerAtom m30076 = new IntegerAtom(9);
        
        /// <summary>
        /// m21328 and m11900 repeat this "package " text, so three separate atoms share it.
        /// </summary>
        public static StringAtom m11924 = new StringAtom("package ");
        
        public static StringAtom m28554 = new StringAtom("RULE");
        
        /// <summary>
        /// The text opens a call and leaves the parenthesis unclosed. Whatever is joined after it
        /// forms the argument, and a ")" or ");" atom such as m1594 or z15953 completes it.
        /// </summary>
        public static StringAtom z130715 = new StringAtom("Namespace.set(");
        
        public static StringAtom z129857 = new StringAtom("monitor");
        
        public static StringAtom m33476 = new StringAtom("throws ");
        
        public static StringAtom z133145 = new StringAtom("INTERFACE");
        
        public static StringAtom z132129 = new StringAtom("STATIC");
        
        /// <summary>
        /// This differs from z116643 only in the last character, a colon here and a dot there.
        /// Swapping the two fields changes the produced text.
        /// </summary>
        public static StringAtom z116633 = new StringAtom("_JAVARULEI:");
        
        public static StringAtom m4672 = new StringAtom("VAR");
        
        public static StringAtom m20634 = new StringAtom("(");
        
        public static StringAtom z116643 = new StringAtom("_JAVARULEI.");
        
        public static StringAtom z116663 = new StringAtom("_RAP:");
        
        public static StringAtom m22622 = new StringAtom("]");
        
        /// <summary>
        /// The text is a Java line comment written in Spanish. It ends with CR LF and two-space
        /// indentation, so the next appended text starts an indented line.
        /// </summary>
        public static StringAtom m13668 = new StringAtom("// Comprobacion de las clases supertipo\r\n  ");
        
        /// <summary>
        /// z116513 holds the same "METHODDECL" text as an independent instance. In the same way,
        /// m21080 and z116523 both hold "FIELDDECL".
        /// </summary>
        public static StringAtom m33214 = new StringAtom("METHODDECL");
        
        public static StringAtom z16159 = new StringAtom("java.util.");
        
        public static StringAtom z1135 = new StringAtom("public ");
        
        /// <summary>
        /// The text begins with "true)", which closes a parenthesis opened by text joined before
        /// it. It then adds " :" and breaks to a two-space indented line.
        /// </summary>
        public static StringAtom m7008 = new StringAtom("true) :\r\n  ");
        
        public static StringAtom m10934 = new StringAtom("THROWS");
        
        public static StringAtom z115279 = new StringAtom("_BODY");
        
        public static StringAtom z115637 = new StringAtom("_CLASS");
        
        public static StringAtom z14219 = new StringAtom(", ");
        
        public static StringAtom z15953 = new StringAtom(");");
        
        public static StringAtom z18769 = new StringAtom("synchronized ");
        
        public static StringAtom z16541 = new StringAtom("abstract");
        
        public static StringAtom z115259 = new StringAtom("_BODY:");
        
        public static StringAtom z125945 = new StringAtom("actionRAWADD: ");
        
        /// <summary>
        /// The call text has empty parentheses and no semicolon. It ends with CR LF and two spaces.
        /// </summary>
        public static StringAtom z129147 = new StringAtom("declaraclases()\r\n  ");
        
        /// <summary>
        /// The text is a full Java main-method header, ending with a space and no brace. Joining
        /// z11399 " {" after it would open the body as "... throws Exception  {", with two spaces.
        /// </summary>
        public static StringAtom z129739 = new StringAtom("public static void main(String[] args) throws Exception ");
        
        public static StringAtom m23170 = new StringAtom("{\r\n");
        
        public static IntegerAtom z137667 = new IntegerAtom(6);
        
        public static StringAtom z116713 = new StringAtom("_RAWADD");
        
        public static StringAtom z116703 = new StringAtom("_RAWADD:");
        
        public static StringAtom z116693 = new StringAtom("_RAW:");
        
        public static StringAtom m8234 = new StringAtom("SUPERTYPES");
        
        /// <summary>
        /// The annotation is followed by CR LF and a single space of indentation. m26768 holds the
        /// bare annotation with no line break.
        /// </summary>
        public static StringAtom m12102 = new StringAtom("@Override\r\n ");
        
        public static StringAtom m6414 = new StringAtom("@id");
        
        public static StringAtom m6438 = new StringAtom("@class");
        
        public static StringAtom z19709 = new StringAtom("false ");
        
        public static StringAtom m10174 = new StringAtom("Compiler.importPackage(\"");
        
        public static StringAtom z133199 = new StringAtom("_NAME");
        
        public static StringAtom m2480 = new StringAtom("instanceof ");
        
        public static StringAtom z123025 = new StringAtom("RULEJ");
        
        /// <summary>
        /// This is the same closing-brace-plus-CR-LF text as m6492, built as a second atom.
        /// </summary>
        public static StringAtom z134551 = new StringAtom("}\r\n");
        
        public static StringAtom z113297 = new StringAtom("HEAD");
        
        /// <summary>
        /// The message ends with a colon and a space. Text appended after it reads as the value
        /// being reported. m29034 and m2478 follow the same pattern.
        /// </summary>
        public static StringAtom m956 = new StringAtom("local name incorrect: ");
        
        public static StringAtom z18235 = new StringAtom("_INTERFACE");
        
        public static StringAtom m20980 = new StringAtom("transient ");
        
        public static StringAtom z15341 = new StringAtom("RAD");
        
        public static StringAtom z131011 = new StringAtom("protected ");
        
        public static StringAtom z11399 = new StringAtom(" {");
        
        public static StringAtom m15912 = new StringAtom(".");
        
        /// <summary>
        /// Four fields hold "private " with a trailing space: this one, z130133, m13026 and z14901.
        /// m892 holds the word without the space.
        /// </summary>
        public static StringAtom z129453 = new StringAtom("private ");
        
        public static StringAtom z14727 = new StringAtom("int ");
        
        public static StringAtom z121335 = new StringAtom("* ");
        
        /// <summary>
        /// z132093 at 2516 holds the same words with a leading space added. z16813 and z135637 form
        /// a similar pair.
        /// </summary>
        public static StringAtom z123709 = new StringAtom("values of declaring of super classes: ");
        
        public static StringAtom z16813 = new StringAtom("values of super classes: ");
        
        public static StringAtom z110537 = new StringAtom("va");
        
        public static StringAtom m14108 = new StringAtom("ANY");
        
        public static StringAtom z133923 = new StringAtom("usage_map");
        
        public static StringAtom z118453 = new StringAtom("ATTENTION extends !");
        
        public static StringAtom m5306 = new StringAtom("ENDPACKAGE");
        
        public static StringAtom m930 = new StringAtom("= ");
        
        public static StringAtom z120491 = new StringAtom("QNAME");
        
        public static StringAtom m12638 = new StringAtom(";   ");
        
        public static StringAtom m23938 = new StringAtom("BLOCK:\r\n    ");
        
        public static StringAtom m11914 = new StringAtom("}\r\n  ");
        
        /// <summary>
        /// The literal escapes three double-quote characters, so the atom's text is exactly three
        /// quote marks and nothing else.
        /// </summary>
        public static StringAtom z123987 = new StringAtom("\"\"\"");
        
        public static StringAtom m35604 = new StringAtom("();\r\n  }\r\n}\r\n");
        
        public static StringAtom z116533 = new StringAtom("IF");
        
        public static StringAtom z116543 = new StringAtom("ENDIF");
        
        public static StringAtom z116513 = new StringAtom("METHODDECL");
        
        public static StringAtom z116523 = new StringAtom("FIELDDECL");
        
        public static StringAtom z116573 = new StringAtom("RESTRICTION");
        
        /// <summary>
        /// z11825 and z135521 hold identical text, so three separate atoms carry this message with
        /// its leading space.
        /// </summary>
        public static StringAtom z118833 = new StringAtom(" ATTENTION collecion !");
        
        public static StringAtom z116553 = new StringAtom("ASSIGN");
        
        /// <summary>
        /// The text is identical to m12142: the end of a block comment followed by CR LF.
        /// </summary>
        public static StringAtom m5844 = new StringAtom("*/\r\n");
        
        public static StringAtom m1192 = new StringAtom("_DELEGATION _IF.... _ENDIF;");
        
        public static StringAtom z116593 = new StringAtom("TYPE");
        
        /// <summary>
        /// m4634 and z122567 also hold "NAMESET", while m9680 and z116583 hold "_NAMESET:", each as
        /// its own instance.
        /// </summary>
        public static StringAtom z116603 = new StringAtom("NAMESET");
        
        public static StringAtom m20674 = new StringAtom("%{");
        
        /// <summary>
        /// This is m10174's text without the trailing escaped quote. m10174 opens a string-literal
        /// argument; this one leaves the argument to be joined as raw code.
        /// </summary>
        public static StringAtom m6680 = new StringAtom("Compiler.importPackage(");
        
        public static StringAtom m258 = new StringAtom("}%");
        
        public static StringAtom m27520 = new StringAtom("NAME:");
        
        public static StringAtom m29254 = new StringAtom("true))");
        
        public static StringAtom z127499 = new StringAtom("dot ");
        
        public static StringAtom m29034 = new StringAtom("value incorrect: ");
        
        /// <summary>
        /// The text is a complete block comment, opened and closed within the same string, with no
        /// line break.
        /// </summary>
        public static StringAtom m11876 = new StringAtom("/* XXXXX */");
        
        public static StringAtom m9360 = new StringAtom("QMETA");
        
        public static StringAtom m27110 = new StringAtom("DECLARES");
        
        public static StringAtom z15669 = new StringAtom("{\r\n  ");
        
        public static StringAtom m23028 = new StringAtom(";\r\n");
        
        public static StringAtom m12182 = new StringAtom("blocks");
        
        public static StringAtom z17579 = new StringAtom("DELEGATION");
        
        public static StringAtom z14635 = new StringAtom("TO_");
        
        public static StringAtom z134515 = new StringAtom("getMy");
        
        public static StringAtom m8428 = new StringAtom("'");
        
        public static StringAtom z137185 = new StringAtom("modula");
        
        public static StringAtom z12919 = new StringAtom("© MIVELIX, S.L.\r\n");
        
        public static StringAtom z14861 = new StringAtom("inner ");
        
        public static StringAtom z16889 = new StringAtom(" extends LambdaExpression{ }");
        
        public static StringAtom z15201 = new StringAtom("native");
        
        public static StringAtom z122697 = new StringAtom("pragma");
        
        public static StringAtom z117829 = new StringAtom("Capsule");
        
        public static StringAtom z13929 = new StringAtom(" .");
        
        public static StringAtom z118441 = new StringAtom("abstract ");
        
        public static StringAtom m26768 = new StringAtom("@Override");
        
        public static StringAtom z112579 = new StringAtom("// Annotation processor\r\n");
        
        public static StringAtom m2024 = new StringAtom("_METHODDECL");
        
        public static StringAtom z134263 = new StringAtom("FALSE");
        
        public static StringAtom m14862 = new StringAtom(") Stream.empty();\r\n  ");
        
        /// <summary>
        /// The text ends the current line and then closes two blocks, each closing brace on its own
        /// line with CR LF. The inner brace is indented by two spaces.
        /// </summary>
        public static StringAtom z112103 = new StringAtom("\r\n  }\r\n}\r\n");
        
        public static StringAtom m30244 = new StringAtom("SCOPEDIDS");
        
        public static StringAtom z116881 = new StringAtom("LAMBDA_RULE");
        
        /// <summary>
        /// The text opens a brace, starts an indented line, and ends with a namespace prefix that
        /// has a trailing dot. A name joined right after it completes a qualified reference.
        /// </summary>
        public static StringAtom m35506 = new StringAtom("{\r\n    Zenletia.JLCA.Maps.");
        
        public static StringAtom m10310 = new StringAtom(".get");
        
        public static StringAtom m33846 = new StringAtom("  }\r\n}\r\n");
        
        public static StringAtom z11665 = new StringAtom("stub ");
        
        /// <summary>
        /// The text begins with a dot, so it only reads as Java after a qualifier. It ends with "p
        /// = " awaiting an expression.
        /// </summary>
        public static StringAtom z124317 = new StringAtom(".patterns.Pattern p = ");
        
        public static StringAtom z114527 = new StringAtom("LastVAR");
        
        public static StringAtom z134511 = new StringAtom("InBoxed.getMy");
        
        /// <summary>
        /// This and the six getter fragments after it each end with an open parenthesis and an
        /// opening double quote. Text joined next begins a string literal, and m30524's "\"));"
        /// closes both the quote and two parentheses.
        /// </summary>
        public static StringAtom m15812 = new StringAtom("getObject(\"");
        
        public static StringAtom m15802 = new StringAtom("getDouble(\"");
        
        public static StringAtom m15832 = new StringAtom("getBinds(\"");
        
        public static StringAtom m15822 = new StringAtom("getTuple(\"");
        
        public static StringAtom m15852 = new StringAtom("getStream(\"");
        
        public static StringAtom m15842 = new StringAtom("getGraph(\"");
        
        /// <summary>
        /// m14458 at 475 holds the same "return " text separately. z11071 and m21766 hold the bare
        /// word without the space.
        /// </summary>
        public static StringAtom z134537 = new StringAtom("return ");
        
        public static StringAtom m15862 = new StringAtom("getRelation(\"");
        
        /// <summary>
        /// The text is the same as z137825, but it is a separate instance.
        /// </summary>
        public static StringAtom m7540 = new StringAtom("RAP");
        
        public static StringAtom z12505 = new StringAtom("actionVAR: ");
        
        public static StringAtom z18963 = new StringAtom("  }");
        
        public static StringAtom m12082 = new StringAtom("@TestUIT");
        
        public static StringAtom m30786 = new StringAtom("RAWEVAL");
        
        public static StringAtom m9334 = new StringAtom("APPKEY");
        
        public static StringAtom z110895 = new StringAtom("NULL");
        
        public static StringAtom m32188 = new StringAtom("final ");
        
        /// <summary>
        /// The text opens a block comment, writes one header line and ends with CR LF, without
        /// closing the comment.
        /// </summary>
        public static StringAtom z110373 = new StringAtom("/* \r\n        Zenletia Resources Management Framework (ARMF)\r\n");
        
        public static StringAtom m32196 = new StringAtom("do  ");
        
        public static StringAtom z129305 = new StringAtom("report local name: ");
        
        public static StringAtom z133979 = new StringAtom("fromStage");
        
        /// <summary>
        /// z18769, m31228 and m21330 all hold "synchronized " with a trailing space. z19053 and
        /// m21334 hold the word without it.
        /// </summary>
        public static StringAtom m31228 = new StringAtom("synchronized ");
        
        public static StringAtom z114267 = new StringAtom("clone");
        
        public static StringAtom m132 = new StringAtom("public class");
        
        public static StringAtom m192 = new StringAtom("\r\n{ ");
        
        public static StringAtom m32074 = new StringAtom("comprobacion de reglas");
        
        /// <summary>
        /// This is a file-name-like text ending in ".res". z132039 and z137521 end the same way,
        /// and z120909 ends in ".src_map.java".
        /// </summary>
        public static StringAtom z120899 = new StringAtom("pTmP_combine_VT_kpo_map.res");
        
        public static IntegerAtom z11743 = new IntegerAtom(11);
        
        public static StringAtom m3844 = new StringAtom(" ");
        
        public static StringAtom m22676 = new StringAtom("){");
        
        /// <summary>
        /// The text is a comparison with "&gt;= 0" that closes one parenthesis, so a matching open
        /// parenthesis must come before it.
        /// </summary>
        public static StringAtom m21552 = new StringAtom("getNumberOfStages() >= 0)");
        
        public static StringAtom m10662 = new StringAtom("publish");
        
        public static StringAtom m6586 = new StringAtom("ASSIGN");
        
        public static StringAtom m24916 = new StringAtom("final");
        
        public static StringAtom z15305 = new StringAtom("LOUT");
        
        public static StringAtom m8356 = new StringAtom("if");
        
        public static StringAtom z14421 = new StringAtom("SYNCHRONIZED");
        
        public static StringAtom m20774 = new StringAtom("goal");
        
        public static StringAtom z14205 = new StringAtom("SAVE_");
        
        public static StringAtom m27400 = new StringAtom("is_Session_referenced_bySERVLET");
        
        public static StringAtom z117479 = new StringAtom("REF");
        
        public static StringAtom z112639 = new StringAtom("false");
        
        public static StringAtom z130953 = new StringAtom("Queue(\"");
        
        public static StringAtom m17274 = new StringAtom("ENDDOTBLOCK");
        
        public static StringAtom z130787 = new StringAtom("else ");
        
        public static StringAtom z120857 = new StringAtom("createMeta(");
        
        public static StringAtom z116673 = new StringAtom("LASTVALUES");
        
        public static StringAtom z116613 = new StringAtom("UITCOMPONENT");
        
        public static StringAtom z116503 = new StringAtom("JDOMNODE");
        
        public static StringAtom z132667 = new StringAtom("main");
        
        public static StringAtom m5860 = new StringAtom("COMPILATIONUNIT");
        
        public static StringAtom z131829 = new StringAtom("protocol");
        
        public static StringAtom m5706 = new StringAtom("UITEST");
        
        public static StringAtom z116683 = new StringAtom("COMPONENTIDCONSTANT");
        
        public static StringAtom m2546 = new StringAtom("accept");
        
        public static StringAtom z127971 = new StringAtom("assert ");
        
        public static StringAtom z116733 = new StringAtom("LASTVARS");
        
        public static StringAtom m14458 = new StringAtom("return ");
        
        public static StringAtom z14659 = new StringAtom("TECCompilerBinder.runtime.");
        
        public static StringAtom m2034 = new StringAtom("LASTVAR");
        
        public static StringAtom z116445 = new StringAtom("MAIN_RULES");
        
        public static StringAtom z136867 = new StringAtom("finally ");
        
        public static StringAtom z111901 = new StringAtom("ID");
        
        public static StringAtom z129723 = new StringAtom("  public static ");
        
        public static StringAtom z130769 = new StringAtom("assert");
        
        public static StringAtom m2044 = new StringAtom("VARS");
        
        public static StringAtom z130305 = new StringAtom("// Creaci");
        
        public static StringAtom m35780 = new StringAtom("MIVELIX_HOME");
        
        public static StringAtom z14739 = new StringAtom("long ");
        
        public static StringAtom m5462 = new StringAtom("INFO");
        
        public static StringAtom z15549 = new StringAtom("RAM");
        
        public static StringAtom m34508 = new StringAtom("true);");
        
        public static StringAtom m37826 = new StringAtom("SCOPED_VAR");
        
        public static StringAtom m6200 = new StringAtom("CONSTRAINTDECL");
        
        public static StringAtom z18481 = new StringAtom("QMETA");
        
        public static StringAtom z12123 = new StringAtom("transient");
        
        public static StringAtom m30010 = new StringAtom("strictfp ");
        
        public static StringAtom m15654 = new StringAtom("_TYPE:");
        
        public static StringAtom m12680 = new StringAtom("The name of the nameset in these identifiers is different: ");
        
        /// <summary>
        /// The field declaration text has no semicolon and no line break. A following atom supplies
        /// the rest of the name and the terminator.
        /// </summary>
        public static StringAtom z114743 = new StringAtom("  private boolean __replacement__");
        
        public static StringAtom m22642 = new StringAtom("THIS");
        
        public static StringAtom z130441 = new StringAtom("CATCH");
        
        public static StringAtom z115579 = new StringAtom("Body");
        
        /// <summary>
        /// This repeats the "warnings" text of m27874 as an independent atom.
        /// </summary>
        public static StringAtom m33510 = new StringAtom("warnings");
        
        public static StringAtom z130993 = new StringAtom("strictfp");
        
        public static IntegerAtom m37016 = new IntegerAtom(15);
        
        public static StringAtom m15738 = new StringAtom("EXTENDS");
        
        public static StringAtom z1173 = new StringAtom("} ");
        
        public static StringAtom m8964 = new StringAtom("const");
        
        public static StringAtom m4776 = new StringAtom("extends");
        
        public static StringAtom z16093 = new StringAtom("tuple");
        
        public static StringAtom m3572 = new StringAtom("null");
        
        public static StringAtom m11482 = new StringAtom("&& ");
        
        /// <summary>
        /// With its trailing colon, this text is distinct from "RAP" in z137825 and m7540.
        /// </summary>
        public static StringAtom z130935 = new StringAtom("RAP:");
        
        public static StringAtom z132039 = new StringAtom("TempMap_IN_c_map.res");
        
        public static StringAtom m9680 = new StringAtom("_NAMESET:");
        
        public static StringAtom z1169 = new StringAtom(" {");
        
        public static StringAtom m14194 = new StringAtom("false))");
        
        public static StringAtom z12605 = new StringAtom(" java_files");
        
        public static StringAtom m18818 = new StringAtom("IMPLEMENTS");
        
        public static StringAtom m30524 = new StringAtom("\"));\r\n  ");
        
        public static StringAtom z130507 = new StringAtom(";");
        
        public static StringAtom m23018 = new StringAtom("true ");
        
        public static StringAtom m1428 = new StringAtom("BINDS");
        
        public static StringAtom m34262 = new StringAtom("{}");
        
        public static StringAtom m1664 = new StringAtom("<");
        
        public static StringAtom m37524 = new StringAtom(");    ");
        
        public static StringAtom m29650 = new StringAtom("NO_MODIFIER");
        
        public static StringAtom z114239 = new StringAtom("length");
        
        /// <summary>
        /// z133349 and z1667 hold the same "if (" text, so three separate atoms share it. m32000
        /// has no space before the parenthesis.
        /// </summary>
        public static StringAtom m30400 = new StringAtom("if (");
        
        public static StringAtom z1133 = new StringAtom(" }");
        
        public static StringAtom m19330 = new StringAtom("ENDIF");
        
        public static StringAtom m15424 = new StringAtom("ENDDOTBLOCK;\r\n}\r\n");
        
        public static StringAtom z11825 = new StringAtom(" ATTENTION collecion !");
        
        public static StringAtom m4634 = new StringAtom("NAMESET");
        
        public static StringAtom z116077 = new StringAtom("DOTBLOCK");
        
        public static StringAtom m30046 = new StringAtom("ANNOTATIONS");
        
        public static StringAtom m3004 = new StringAtom("*/\r\n  ");
        
        public static StringAtom z17565 = new StringAtom("RAWADDS");
        
        public static StringAtom m23360 = new StringAtom("Stream.");
        
        public static StringAtom z120775 = new StringAtom("}\r\n  \r\n  ");
        
        /// <summary>
        /// This message has no trailing colon or space, unlike m5886 and m16146, so appended text
        /// would run straight into the last word.
        /// </summary>
        public static StringAtom m1780 = new StringAtom("Expected a java name");
        
        public static StringAtom z111889 = new StringAtom("this");
        
        public static StringAtom z133349 = new StringAtom("if (");
        
        public static StringAtom m37548 = new StringAtom("@{");
        
        public static StringAtom z125883 = new StringAtom("Expected a Meta");
        
        /// <summary>
        /// z12823 and m30784 hold the same "public class " text. m132 lacks the trailing space, so
        /// joining a class name after m132 needs its own separator.
        /// </summary>
        public static StringAtom z11757 = new StringAtom("public class ");
        
        public static StringAtom m15668 = new StringAtom("EXTENDS ");
        
        public static StringAtom z114427 = new StringAtom("final");
        
        public static StringAtom m252 = new StringAtom("%");
        
        public static StringAtom m17294 = new StringAtom("ENDSCOPE");
        
        public static StringAtom z120909 = new StringAtom(".src_map.java");
        
        public static StringAtom m33002 = new StringAtom("// Simplificacion de slots\r\n// Valores a simplificar:\r\n");
        
        public static StringAtom m18368 = new StringAtom("{\r\n      ");
        
        public static StringAtom m34334 = new StringAtom("CLASS:");
        
        /// <summary>
        /// The text is a method header with an opening brace, and the body ends mid-expression at
        /// "return Stream.". Something has to complete the expression and close both the method and
        /// the class. m19446 is a variant with different spacing.
        /// </summary>
        public static StringAtom z119757 = new StringAtom(" {\r\n  public List method()\r\n  {\r\n    return Stream.");
        
        public static StringAtom z121729 = new StringAtom("constant ");
        
        public static StringAtom z122637 = new StringAtom("( ");
        
        public static StringAtom z114477 = new StringAtom("FALSE)");
        
        public static StringAtom z115615 = new StringAtom("TypeDecl");
        
        public static StringAtom m19476 = new StringAtom(".getValue( ");
        
        /// <summary>
        /// The text ends one statement with a semicolon, then writes a toString header and stops
        /// after "return ", so the returned expression and the closing braces must follow.
        /// </summary>
        public static StringAtom z125885 = new StringAtom(";\r\n  public String toString()\r\n  {\r\n    return ");
        
        public static StringAtom z138007 = new StringAtom("wait");
        
        public static StringAtom m14476 = new StringAtom("assert ");
        
        /// <summary>
        /// The text ends a statement, then closes a method and a class body, with no final CR LF
        /// after the last brace.
        /// </summary>
        public static StringAtom z110105 = new StringAtom(";\r\n  }\r\n}");
        
        public static StringAtom z127645 = new StringAtom("abstract");
        
        public static StringAtom z122871 = new StringAtom("finalize");
        
        public static StringAtom m32230 = new StringAtom("_TEXT:");
        
        public static StringAtom z134005 = new StringAtom("protected");
        
        public static StringAtom m4924 = new StringAtom("Patterns:");
        
        public static StringAtom m6458 = new StringAtom("LAMBDA");
        
        public static StringAtom m34492 = new StringAtom("MODIFIER");
        
        public static StringAtom z111855 = new StringAtom("default");
        
        public static StringAtom z119373 = new StringAtom("public ");
        
        public static StringAtom z111481 = new StringAtom("java.uit");
        
        public static StringAtom z132625 = new StringAtom("pragma");
        
        public static StringAtom z130193 = new StringAtom("public");
        
        public static StringAtom m17094 = new StringAtom("_TYPE");
        
        public static StringAtom m22832 = new StringAtom("val TempMap_");
        
        public static StringAtom m1118 = new StringAtom("_CATCH:");
        
        public static StringAtom m17264 = new StringAtom("_BODY:");
        
        public static StringAtom m21200 = new StringAtom("STATEMENTS");
        
        public static StringAtom z132037 = new StringAtom("val ");
        
        public static StringAtom m5340 = new StringAtom("_VAR");
        
        public static StringAtom m6394 = new StringAtom("RULETEST");
        
        public static StringAtom z110987 = new StringAtom("ELSE");
        
        public static StringAtom z1667 = new StringAtom("if (");
        
        public static StringAtom m10208 = new StringAtom(" = ");
        
        public static StringAtom m5496 = new StringAtom("RAW");
        
        public static StringAtom m37734 = new StringAtom("RAWEVAL:");
        
        public static StringAtom m4140 = new StringAtom("_DELEGATION:");
        
        public static StringAtom m17064 = new StringAtom("Types:");
        
        /// <summary>
        /// The gaps between the words are literal tab characters inside the string. An editor that
        /// turns tabs into spaces would silently change the atom's text.
        /// </summary>
        public static StringAtom m5266 = new StringAtom("IFExpr: _IFEXPRS 	IF 	 _EXPR 	 _ENDIF");
        
        public static StringAtom m6304 = new StringAtom("_SERVLET:");
        
        public static StringAtom z123017 = new StringAtom("system ");
        
        public static StringAtom m18330 = new StringAtom("\r\n }");
        
        public static StringAtom m12144 = new StringAtom("field ");
        
        public static StringAtom z11843 = new StringAtom("Meta");
        
        public static StringAtom m5618 = new StringAtom("IN");
        
        public static StringAtom z121893 = new StringAtom("{\r\n ");
        
        public static StringAtom z123985 = new StringAtom("TestUIT");
        
        public static StringAtom m19446 = new StringAtom("  public List method() \r\n{\r\n    return Stream.");
        
        public static StringAtom m23254 = new StringAtom("java/lang/Object");
        
        /// <summary>
        /// This is the same "super" text as z114647, as a separate atom.
        /// </summary>
        public static StringAtom z11577 = new StringAtom("super");
        
        public static StringAtom m13812 = new StringAtom("_COMMENT:");
        
        public static StringAtom z137959 = new StringAtom("_NAME:");
        
        public static StringAtom m5006 = new StringAtom("_NAMESET");
        
        public static StringAtom m14914 = new StringAtom("_ENDIF;");
        
        public static StringAtom z137547 = new StringAtom("() {\r\n  ");
        
        public static StringAtom z130113 = new StringAtom("native");
        
        public static StringAtom z19053 = new StringAtom("synchronized");
        
        public static StringAtom z11473 = new StringAtom("void");
        
        public static StringAtom z112309 = new StringAtom("Res");
        
        public static StringAtom z14799 = new StringAtom("PATTERN");
        
        public static StringAtom m21328 = new StringAtom("package ");
        
        public static StringAtom z16565 = new StringAtom("null");
        
        public static StringAtom m10908 = new StringAtom("_EXPR");
        
        /// <summary>
        /// The text starts an empty-parameter method body holding an endless while loop and stops
        /// after "final ". A declaration, a loop exit and the closing braces must be joined after
        /// it.
        /// </summary>
        public static StringAtom z14809 = new StringAtom(" () {\r\n   while(true)\r\n   {\r\n        final ");
        
        /// <summary>
        /// z130553 holds identical text. Both end with CR LF plus two spaces of indentation.
        /// </summary>
        public static StringAtom m952 = new StringAtom("= null;\r\n  ");
        
        public static StringAtom z134595 = new StringAtom("()until\r\n  ");
        
        public static StringAtom z16919 = new StringAtom(".allStreams()");
        
        public static StringAtom m27308 = new StringAtom("false");
        
        public static StringAtom m37376 = new StringAtom("// las variables ");
        
        public static StringAtom m30506 = new StringAtom("_IF ");
        
        public static StringAtom m3864 = new StringAtom("final static");
        
        public static StringAtom z112617 = new StringAtom("extern ");
        
        public static StringAtom z118713 = new StringAtom("()\r\n  ");
        
        public static StringAtom m892 = new StringAtom("private");
        
        public static StringAtom z16505 = new StringAtom("Queue\r\n");
        
        /// <summary>
        /// m24002 and m28304 carry this same import-tail text, which starts with a dot. A package
        /// prefix must come before it.
        /// </summary>
        public static StringAtom z14841 = new StringAtom(".generation.LambdaGeneration;\r\n");
        
        /// <summary>
        /// The text is an abstract-style method declaration terminated by a semicolon and CR LF.
        /// z117795 by contrast opens a method body and leaves it open.
        /// </summary>
        public static StringAtom z134277 = new StringAtom("java.util.regex.Matcher matcher();\r\n");
        
        public static StringAtom z117795 = new StringAtom("String regex() {\r\n");
        
        public static StringAtom z116623 = new StringAtom("_ASSIGN:");
        
        public static StringAtom m1456 = new StringAtom("foreign");
        
        public static StringAtom z18429 = new StringAtom("NATIVE");
        
        public static StringAtom z121793 = new StringAtom("}\r\n}\r\n");
        
        public static StringAtom m16146 = new StringAtom("Expected an right hand side expression:");
        
        public static StringAtom z110151 = new StringAtom("JNativeWithJdocCore jNative;\r\n\r\n  ");
        
        /// <summary>
        /// The text starts with a dot, so the receiver must be joined in front of it. It then
        /// assigns the result of a cast of node.getNativeObject(), which only reads as valid Java
        /// if a variable named node is in scope.
        /// </summary>
        public static StringAtom z11805 = new StringAtom(".jNative = ((JNativeWithJdocCore)node.getNativeObject());\r\n  ");
        
        public static StringAtom m21330 = new StringAtom("synchronized ");
        
        public static StringAtom z12757 = new StringAtom("static ");
        
        public static StringAtom z115039 = new StringAtom("RESTRICTION");
        
        public static StringAtom m11878 = new StringAtom("case");
        
        public static StringAtom m11926 = new StringAtom("BODY:");
        
        public static StringAtom z110253 = new StringAtom("Sys");
        
        public static StringAtom z14671 = new StringAtom(" Source");
        
        public static StringAtom z112183 = new StringAtom("rap");
        
        public static StringAtom z14853 = new StringAtom(") {\r\n  ");
        
        /// <summary>
        /// The text ends a return expression begun by earlier text, then closes a method and a
        /// class, each brace on its own CR LF line.
        /// </summary>
        public static StringAtom m37136 = new StringAtom("NativeMap.getNativeObject();\r\n  }\r\n}\r\n");
        
        public static StringAtom m7220 = new StringAtom("{");
        
        public static StringAtom m30336 = new StringAtom("MapDefException;");
        
        public static StringAtom m4726 = new StringAtom("NEW");
        
        public static StringAtom z16683 = new StringAtom("block");
        
        public static StringAtom z113 = new StringAtom("@");
        
        public static StringAtom z124085 = new StringAtom("methodmap");
        
        public static StringAtom z12947 = new StringAtom("try");
        
        public static StringAtom m1414 = new StringAtom("!");
        
        public static StringAtom m6212 = new StringAtom("constraint");
        
        public static StringAtom z14685 = new StringAtom("List TypeBlock_");
        
        public static StringAtom m6904 = new StringAtom("IF:");
        
        public static StringAtom m17334 = new StringAtom("extend");
        
        public static StringAtom m3848 = new StringAtom("//");
        
        public static StringAtom z16497 = new StringAtom(", null");
        
        public static StringAtom m5992 = new StringAtom("ENDIF");
        
        public static StringAtom z11475 = new StringAtom("SortedMap<");
        
        public static StringAtom m9844 = new StringAtom(") {  ");
        
        public static StringAtom z16495 = new StringAtom("thread");
        
        public static StringAtom m30756 = new StringAtom("_PART:");
        
        public static StringAtom m2588 = new StringAtom("_FIELDDECL");
        
        public static StringAtom z116435 = new StringAtom("PARAM");
        
        public static StringAtom m18412 = new StringAtom(" ");
        
        public static StringAtom m6102 = new StringAtom("COMPILATIONUNIT");
        
        /// <summary>
        /// Tab characters sit between the tokens inside the literal. They must be kept as tabs for
        /// the atom's text to stay the same.
        /// </summary>
        public static StringAtom m7260 = new StringAtom("RULE	 :: 	 _HEAD 	 _BODY");
        
        public static StringAtom z112019 = new StringAtom("// Componentes en los tuples\r\n");
        
        /// <summary>
        /// The two literals are joined at compile time into one constant, " .uit:" followed by CR
        /// LF. m16832 holds the same text without the leading space.
        /// </summary>
        public static StringAtom m12030 = new StringAtom(" .uit:"
                    + "\r\n");
        
        public static StringAtom m37040 = new StringAtom(" value:\r\n");
        
        public static StringAtom z117441 = new StringAtom("RAWDELEGATION");
        
        public static StringAtom z122639 = new StringAtom("(String []args) {\r\n      ");
        
        public static StringAtom m6444 = new StringAtom("INFO");
        
        public static StringAtom m11818 = new StringAtom("static");
        
        public static StringAtom m2478 = new StringAtom("type incorrect: ");
        
        public static StringAtom m32000 = new StringAtom("if(");
        
        public static StringAtom m220 = new StringAtom(")\r\n  ");
        
        public static StringAtom z137377 = new StringAtom("()while\r\n  ");
        
        public static StringAtom z112731 = new StringAtom("CONSTRAINT");
        
        public static StringAtom m4898 = new StringAtom("_PARAM");
        
        /// <summary>
        /// The text closes a call with "credentials, true);" and then begins a declaration whose
        /// value must be appended after the "=".
        /// </summary>
        public static StringAtom z136503 = new StringAtom("credentials, true);\r\n      UitInstance uitIns=");
        
        public static StringAtom z112899 = new StringAtom("catch");
        
        public static StringAtom m5886 = new StringAtom("Expected a Java:");
        
        public static StringAtom z135895 = new StringAtom("map");
        
        public static StringAtom z16091 = new StringAtom("seq");
        
        public static StringAtom z116583 = new StringAtom("_NAMESET:");
        
        public static StringAtom z16009 = new StringAtom(";");
        
        public static StringAtom z13697 = new StringAtom("IDLIST");
        
        public static StringAtom m5842 = new StringAtom("COMPONENTIDCONSTANT");
        
        public static StringAtom z130173 = new StringAtom("UIT Errors in constraint");
        
        public static StringAtom z17035 = new StringAtom("dimensions");
        
        public static StringAtom z15325 = new StringAtom("set");
        
        public static StringAtom z14647 = new StringAtom("ATTENTION classes names !!\r\n  ");
        
        public static StringAtom m34880 = new StringAtom("set \"");
        
        public static StringAtom m36352 = new StringAtom("invoke ");
        
        public static StringAtom m21766 = new StringAtom("return");
        
        public static StringAtom z17181 = new StringAtom("message");
        
        public static StringAtom z16383 = new StringAtom("EndMap.getMy");
        
        public static StringAtom z115017 = new StringAtom("_SERVLET ");
        
        public static StringAtom m22758 = new StringAtom("CASE");
        
        public static StringAtom m26726 = new StringAtom("_VARSIN");
        
        public static StringAtom m11982 = new StringAtom("// GLOBLAS ");
        
        public static StringAtom m33952 = new StringAtom(" printer\r\n");
        
        public static StringAtom z111353 = new StringAtom("BREAKMARK");
        
        public static StringAtom m4370 = new StringAtom("BIND");
        
        public static StringAtom z13853 = new StringAtom(";\r\n      ");
        
        public static StringAtom m6934 = new StringAtom("br");
        
        public static StringAtom m7582 = new StringAtom("boolean");
        
        public static StringAtom z133965 = new StringAtom("fit");
        
        public static StringAtom m16832 = new StringAtom(".uit:\r\n");
        
        public static StringAtom m20772 = new StringAtom("TypesMap: ");
        
        public static StringAtom m37482 = new StringAtom("ASSIGN:");
        
        public static StringAtom z137887 = new StringAtom("Interface");
        
        public static StringAtom z134623 = new StringAtom(".patterns.Pattern");
        
        public static StringAtom m32568 = new StringAtom(" richText:\r\n");
        
        public static StringAtom z116997 = new StringAtom("OBJECT");
        
        public static StringAtom z12823 = new StringAtom("public class ");
        
        public static StringAtom z16281 = new StringAtom(".getDeclaringClass();\r\n");
        
        public static StringAtom z116921 = new StringAtom("MODIFIER");
        
        public static StringAtom z123301 = new StringAtom("(String []args) {\r\n  ");
        
        public static StringAtom m4774 = new StringAtom("PARAM");
        
        public static StringAtom z114475 = new StringAtom("ASSERT");
        
        public static StringAtom z113813 = new StringAtom(" :\r\n ");
        
        /// <summary>
        /// The text is a class body that starts at " {", so a class header must come first. Its
        /// method takes the id's token and calls findOneBy unless the token's first character is a
        /// colon. For example, "a:b" gives indexOf 1 and "ab" gives -1, and both go to findOneBy,
        /// while ":ab" gives 0 and reaches "return Stream.", which is left unfinished.
        /// </summary>
        public static StringAtom z128987 = new StringAtom(" {\r\n  final ID id;\r\n  public By(final ID id)\r\n  {\r\n    this.id=id;\r\n  }\r\n\r\n  @Override\r\n  public List method() throws Exception\r\n  {\r\n    final String nameo = ((Id)id).getToken();\r\n    if (nameo.indexOf(':') != 0)\r\n      return findOneBy(nameo);\r\n    return Stream.");
        
        public static StringAtom m12808 = new StringAtom("class ");
        
        public static StringAtom z110355 = new StringAtom("throw");
        
        public static StringAtom z120485 = new StringAtom("(\"");
        
        public static StringAtom z137579 = new StringAtom("\r\n  static List<");
        
        public static StringAtom z110711 = new StringAtom("case");
        
        public static StringAtom m7646 = new StringAtom("while(");
        
        public static StringAtom m12042 = new StringAtom("@Same");
        
        public static StringAtom m15484 = new StringAtom("Object");
        
        public static StringAtom z17261 = new StringAtom("slotsOfArgs in ");
        
        /// <summary>
        /// The text ends in ".res", like z120899 and z132039. Each is a separate file-name-like
        /// atom.
        /// </summary>
        public static StringAtom z137521 = new StringAtom("p_c_map.res");
        
        public static StringAtom z133003 = new StringAtom("IN");
        
        public static StringAtom m4764 = new StringAtom("false");
        
        public static StringAtom z118727 = new StringAtom("NATIVE");
        
        public static StringAtom z15309 = new StringAtom("UITCOMPONENT");
        
        public static StringAtom m34624 = new StringAtom("Map");
        
        public static StringAtom m23710 = new StringAtom("_HEAD");
        
        public static StringAtom m17244 = new StringAtom("_ENDDOTBLOCK;");
        
        public static StringAtom m17818 = new StringAtom("implements");
        
        public static StringAtom z133883 = new StringAtom("JAVA");
        
        public static StringAtom m22644 = new StringAtom("_THIS");
        
        public static StringAtom m14876 = new StringAtom(">  ");
        
        public static StringAtom z16549 = new StringAtom("PARAM");
        
        public static StringAtom m4740 = new StringAtom("BY");
        
        public static StringAtom m13446 = new StringAtom(";\r\n  ");
        
        /// <summary>
        /// The text closes a condition ending in "MIN_VALUE)", then opens an indented block and
        /// stops after "final ", waiting for a declaration.
        /// </summary>
        public static StringAtom z129443 = new StringAtom(">::MIN_VALUE)\r\n  {\r\n    final ");
        
        public static StringAtom m6684 = new StringAtom("Expected a BLOCK");
        
        public static StringAtom m28000 = new StringAtom("cblocks");
        
        public static StringAtom z117431 = new StringAtom("RAD:");
        
        public static StringAtom z130553 = new StringAtom("= null;\r\n  ");
        
        public static StringAtom z15097 = new StringAtom("strictfp");
        
        public static StringAtom m4752 = new StringAtom("ENDDOTBLOCK");
        
        public static StringAtom m11900 = new StringAtom("package ");
        
        public static StringAtom m6756 = new StringAtom("VARSIN:");
        
        public static StringAtom z127445 = new StringAtom("transient");
        
        public static StringAtom m32148 = new StringAtom("/*");
        
        public static StringAtom z13571 = new StringAtom("{\r\n        ");
        
        public static StringAtom m10644 = new StringAtom("PublicSTATIC");
        
        public static StringAtom m23510 = new StringAtom("PROTECTED");
        
        public static StringAtom z114513 = new StringAtom("WritingLastVAR");
        
        public static StringAtom m14428 = new StringAtom("++");
        
        public static StringAtom z132985 = new StringAtom("cnvr");
        
        public static StringAtom m21184 = new StringAtom("default");
        
        public static StringAtom m6404 = new StringAtom("@clase");
        
        public static StringAtom z110865 = new StringAtom("Atr: ");
        
        public static StringAtom z129601 = new StringAtom("NOT ");
        
        public static StringAtom m2836 = new StringAtom("CATCH");
        
        public static StringAtom z111817 = new StringAtom("ASSERT");
        
        public static StringAtom z1951 = new StringAtom(" userData \r\n  ");
        
        public static StringAtom m7180 = new StringAtom(".getUserData();\r\n");
        
        /// <summary>
        /// m2502 builds exactly the same text from two concatenated literals, so these are two
        /// atoms with equal text.
        /// </summary>
        public static StringAtom m8532 = new StringAtom("(final EndMap^");
        
        /// <summary>
        /// The text ends inside the argument list after the first argument and its comma. z15681
        /// contains another "new DeclaresPattern(id," opening with different layout.
        /// </summary>
        public static StringAtom m15104 = new StringAtom("return new DeclaresPattern(id,");
        
        public static StringAtom z15925 = new StringAtom("StdMap.getMy");
        
        public static StringAtom z16305 = new StringAtom(".getSuperclass());\r\n ");
        
        public static StringAtom m152 = new StringAtom("::");
        
        public static StringAtom m22908 = new StringAtom(" ");
        
        public static StringAtom z127497 = new StringAtom("astobj_map");
        
        public static StringAtom m6490 = new StringAtom("{\r\n");
        
        public static StringAtom m19490 = new StringAtom("  @Same\r\n ");
        
        /// <summary>
        /// The parameter list is left open after the first parameter and its comma, so the
        /// remaining parameters and the closing parenthesis must follow.
        /// </summary>
        public static StringAtom z134513 = new StringAtom("Map MapPattern_Setter(final ID id,");
        
        public static StringAtom z17647 = new StringAtom("CLASS_INIT ");
        
        public static StringAtom z115269 = new StringAtom("protected ");
        
        public static StringAtom m21334 = new StringAtom("synchronized");
        
        public static StringAtom z129335 = new StringAtom("_pattern)");
        
        /// <summary>
        /// m23016 has the same shape: a message, an exclamation mark, two CR LF pairs and then
        /// two-space indentation.
        /// </summary>
        public static StringAtom m30702 = new StringAtom(" coordinates are bad !\r\n\r\n  ");
        
        public static StringAtom m21740 = new StringAtom("{ ");
        
        public static StringAtom z12655 = new StringAtom("class_name ");
        
        public static StringAtom z121111 = new StringAtom("CastPattern");
        
        public static StringAtom z114509 = new StringAtom("ReadingLastVAR");
        
        public static StringAtom m12320 = new StringAtom("not ");
        
        public static StringAtom m6534 = new StringAtom("<");
        
        public static StringAtom m33448 = new StringAtom("package_");
        
        public static StringAtom z130729 = new StringAtom("LambdaGeneration.esCompilable(");
        
        public static StringAtom m6828 = new StringAtom("SUPER");
        
        public static StringAtom z14829 = new StringAtom("CATCH");
        
        public static StringAtom z116463 = new StringAtom("RESTRICTIONS");
        
        /// <summary>
        /// This is identical to z14841 and m28304, as a separate instance.
        /// </summary>
        public static StringAtom m24002 = new StringAtom(".generation.LambdaGeneration;\r\n");
        
        public static StringAtom z12931 = new StringAtom(" contractWith(class, section)\r\n  ");
        
        public static StringAtom z135521 = new StringAtom(" ATTENTION collecion !");
        
        public static StringAtom z15643 = new StringAtom("final ");
        
        public static StringAtom m13956 = new StringAtom("(result(variables) ");
        
        public static StringAtom z16829 = new StringAtom("StdMap");
        
        public static StringAtom m36072 = new StringAtom(".getSuperclass()");
        
        public static StringAtom z115559 = new StringAtom("THROWS");
        
        public static StringAtom m37732 = new StringAtom("METHODDECL:");
        
        public static StringAtom z116037 = new StringAtom("NUM");
        
        public static StringAtom z17303 = new StringAtom("_MAP:");
        
        public static StringAtom m10118 = new StringAtom("System.");
        
        public static StringAtom m21896 = new StringAtom(")\r\n ");
        
        public static StringAtom m5020 = new StringAtom("}}");
        
        /// <summary>
        /// The text starts with a semicolon that ends a statement begun earlier. It then calls
        /// match and returns null when the result is null; otherwise it stores values into result,
        /// ending at "values." so a member name must follow.
        /// </summary>
        public static StringAtom z111791 = new StringAtom(";\r\n  final Values values=match(id,pattern,slotsOfArgs);\r\n  if (values==null) return null;\r\n  final List result=values.");
        
        public static StringAtom m30784 = new StringAtom("public class ");
        
        public static StringAtom m12678 = new StringAtom(" contains arguments not indicated in local names list ");
        
        public static StringAtom z16165 = new StringAtom("/* empties */");
        
        public static StringAtom z116375 = new StringAtom("RAWDELEGATION");
        
        /// <summary>
        /// The text closes a call with ");", reassigns variables from m.begin, then closes two
        /// blocks and ends with four spaces of indentation.
        /// </summary>
        public static StringAtom z130743 = new StringAtom(");\r\n        variables=m.begin(variables);\r\n      }\r\n    }\r\n    ");
        
        public static StringAtom m26282 = new StringAtom("?   ");
        
        public static StringAtom z114839 = new StringAtom("_CATCH:");
        
        public static StringAtom z129073 = new StringAtom("* ");
        
        public static StringAtom m23016 = new StringAtom(" coordinates begin with east !\r\n\r\n  ");
        
        /// <summary>
        /// There is no initializer, so the static field holds null until some code assigns it. Any
        /// member access on it before then throws a NullReferenceException.
        /// </summary>
        public static StringAtom z16443;
        
        public static StringAtom m22640 = new StringAtom("Compiler.step();");
        
        public static StringAtom m2224 = new StringAtom("MultiMap<ID,ID> rvis;\r\n  ");
        
        /// <summary>
        /// This is the third atom with this exact import-tail text, beside z14841 and m24002.
        /// </summary>
        public static StringAtom m28304 = new StringAtom(".generation.LambdaGeneration;\r\n");
        
        public static StringAtom m33686 = new StringAtom("add_notice");
        
        public static StringAtom z120463 = new StringAtom("int cloneCounter()");
        
        /// <summary>
        /// The text is three carriage returns with no line feed. It differs from the CR LF
        /// sequences used throughout the other atoms.
        /// </summary>
        public static StringAtom z111877 = new StringAtom("\r\r\r");
        
        public static StringAtom z112131 = new StringAtom("{\r\n  ");
        
        public static StringAtom z116385 = new StringAtom("RAPLIST");
        
        public static StringAtom z127927 = new StringAtom("void ");
        
        public static StringAtom z130123 = new StringAtom("try ");
        
        public static StringAtom m14742 = new StringAtom("_VAR");
        
        public static StringAtom m29090 = new StringAtom("PATTERNS");
        
        public static StringAtom m36868 = new StringAtom("_NAME");
        
        public static StringAtom z122675 = new StringAtom("}\r\n  }\r\n}  \r\n");
        
        /// <summary>
        /// The text is a complete private static native method declaration, ending with a semicolon
        /// and CR LF.
        /// </summary>
        public static StringAtom m31218 = new StringAtom("private static native void registerNatives();\r\n");
        
        public static StringAtom z129611 = new StringAtom("// Libreria Kpo-Map\r\n");
        
        public static StringAtom m17114 = new StringAtom("  final ");
        
        public static StringAtom m2438 = new StringAtom(";\r\n  ");
        
        public static StringAtom m8856 = new StringAtom("INTERFACE:");
        
        public static StringAtom z11979 = new StringAtom(";");
        
        public static StringAtom z134625 = new StringAtom("}\r\n  }");
        
        public static StringAtom z13845 = new StringAtom("_NAME");
        
        public static StringAtom z112605 = new StringAtom("catch ");
        
        public static StringAtom m4646 = new StringAtom("RAWADD:");
        
        public static StringAtom m9904 = new StringAtom("of");
        
        /// <summary>
        /// The message is a full sentence with no trailing colon, so it reads complete without any
        /// appended value.
        /// </summary>
        public static StringAtom m9708 = new StringAtom("Cannot get the node from a non java inner map. Try with JavaMap");
        
        public static StringAtom m4630 = new StringAtom("NATIVE:");
        
        public static StringAtom z116415 = new StringAtom("//");
        
        public static StringAtom m34514 = new StringAtom(")\r\n ");
        
        public static StringAtom m3698 = new StringAtom("NATIVE");
        
        public static StringAtom z126673 = new StringAtom("SAVE");
        
        public static StringAtom m10598 = new StringAtom("r");
        
        /// <summary>
        /// The text is a static method header and body start. If getInstanceOf().getId() has any
        /// nonzero length, the method returns text unchanged. Otherwise it builds userData with
        /// targetType and strict, creates a capsule, attaches userData and prints it. The body is
        /// left open at two-space indentation.
        /// </summary>
        public static StringAtom z129687 = new StringAtom(" public static String report(String text, String target, boolean strict) throws Exception \r\n {\r\n  if (getInstanceOf().getId().length() != 0)\r\n    return text;\r\n  Map<String,String> userData = new BindingMap<String,String>(\"targetType\",target,\"strict\",new Boolean(strict));\r\n  final Capsule capsule = createCapsule(text,userData,ruleLauncher());\r\n  capsule.setUserData(userData);\r\n\r\n  System.out.println(\"matching capsule: \" + capsule.serialize(0)); \r\n  ");
        
        /// <summary>
        /// From here down to 2418 the fields have no initializer, so each one holds null until
        /// assigned. Reading any of them before that, and calling a member on it, throws a
        /// NullReferenceException.
        /// </summary>
        public static StringAtom m23026;
        
        public static StringAtom m11912;
        
        public static StringAtom m30460;
        
        public static StringAtom m11338;
        
        public static StringAtom z135295;
        
        public static StringAtom z128159;
        
        public static StringAtom m1398;
        
        public static StringAtom z132231;
        
        public static StringAtom m20750;
        
        public static StringAtom z131347;
        
        public static StringAtom m11366;
        
        public static StringAtom z115249;
        
        public static StringAtom z1193;
        
        public static StringAtom m7442;
        
        public static StringAtom m21372;
        
        public static StringAtom m33746;
        
        public static StringAtom z130357;
        
        public static StringAtom m17622;
        
        public static StringAtom z17009;
        
        public static StringAtom z115655;
        
        public static StringAtom m16842;
        
        public static StringAtom m19388;
        
        public static StringAtom m21332;
        
        public static StringAtom z117499;
        
        public static StringAtom z1303;
        
        public static StringAtom z1931;
        
        public static StringAtom m4632;
        
        public static StringAtom m14604;
        
        public static StringAtom m29468;
        
        public static StringAtom z14881;
        
        public static StringAtom z127943;
        
        public static StringAtom m31060;
        
        public static StringAtom m17164;
        
        public static StringAtom m20492;
        
        public static StringAtom z130315;
        
        public static StringAtom z113725;
        
        public static StringAtom z116087;
        
        public static StringAtom z114849;
        
        public static StringAtom m31198;
        
        public static StringAtom m29926;
        
        public static StringAtom z15535;
        
        public static StringAtom z193;
        
        public static StringAtom m31900;
        
        public static StringAtom m29756;
        
        public static StringAtom m12758;
        
        public static StringAtom m30222;
        
        public static StringAtom m32178;
        
        public static StringAtom z14673;
        
        public static StringAtom m6970;
        
        public static StringAtom z124703;
        
        public static StringAtom m1690;
        
        public static StringAtom m254;
        
        public static StringAtom z118743;
        
        public static StringAtom m31208;
        
        public static StringAtom m27354;
        
        public static StringAtom m12518;
        
        public static StringAtom m34474;
        
        public static StringAtom m6798;
        
        public static StringAtom m5656;
        
        public static StringAtom m5704;
        
        public static StringAtom z135781;
        
        public static StringAtom m14526;
        
        /// <summary>
        /// This integer atom has no initializer, so unlike the initialized integer fields above it
        /// starts as null rather than wrapping a number.
        /// </summary>
        public static IntegerAtom m33900;
        
        public static StringAtom z12503;
        
        public static StringAtom z16773;
        
        public static StringAtom m17084;
        
        public static StringAtom m31134;
        
        public static StringAtom m35558;
        
        public static StringAtom z120675;
        
        public static StringAtom z1191;
        
        public static StringAtom z112031;
        
        public static StringAtom m10604;
        
        public static StringAtom m23302;
        
        public static StringAtom m37558;
        
        public static StringAtom m21922;
        
        public static StringAtom z133721;
        
        public static StringAtom m17194;
        
        public static StringAtom m17204;
        
        public static StringAtom m17174;
        
        public static StringAtom z123027;
        
        public static StringAtom m17154;
        
        public static StringAtom z114257;
        
        public static StringAtom m34510;
        
        public static StringAtom m17144;
        
        public static StringAtom m26734;
        
        public static StringAtom m6582;
        
        public static StringAtom m17638;
        
        public static StringAtom z1153;
        
        public static StringAtom m1968;
        
        public static StringAtom m12606;
        
        public static StringAtom m17224;
        
        public static StringAtom m33782;
        
        public static StringAtom z119717;
        
        public static StringAtom z11397;
        
        public static StringAtom z130537;
        
        public static StringAtom z16351;
        
        public static StringAtom m12414;
        
        public static StringAtom z110863;
        
        public static StringAtom m10864;
        
        public static StringAtom z17129;
        
        public static StringAtom z16345;
        
        public static StringAtom z133169;
        
        public static StringAtom m19036;
        
        public static StringAtom z112017;
        
        public static StringAtom z14139;
        
        public static StringAtom m16812;
        
        public static StringAtom z118773;
        
        public static StringAtom z112041;
        
        public static StringAtom m15248;
        
        public static StringAtom m23136;
        
        public static StringAtom m8534;
        
        public static StringAtom m12154;
        
        public static StringAtom m37664;
        
        public static StringAtom z1845;
        
        public static StringAtom z112081;
        
        public static StringAtom z130827;
        
        /// <summary>
        /// This field also has no initializer, so it starts as null. m33900, z137015, m9874 and
        /// m9870 are in the same state.
        /// </summary>
        public static IntegerAtom m6094;
        
        public static StringAtom m11902;
        
        public static StringAtom z19681;
        
        public static StringAtom z16533;
        
        public static StringAtom z11457;
        
        public static StringAtom z12565;
        
        public static StringAtom m8848;
        
        public static StringAtom z128015;
        
        public static StringAtom m15614;
        
        public static StringAtom z16393;
        
        public static StringAtom z130383;
        
        public static StringAtom m1346;
        
        public static StringAtom m134;
        
        public static StringAtom m37236;
        
        public static StringAtom z1983;
        
        public static StringAtom m10134;
        
        public static StringAtom m29582;
        
        public static StringAtom m7578;
        
        public static StringAtom m10120;
        
        public static StringAtom z18455;
        
        public static StringAtom z19869;
        
        public static StringAtom m6092;
        
        public static StringAtom m11794;
        
        public static StringAtom z12695;
        
        public static StringAtom z137969;
        
        public static StringAtom m12308;
        
        public static StringAtom z12275;
        
        public static StringAtom m11486;
        
        public static StringAtom z19261;
        
        public static StringAtom m30578;
        
        public static StringAtom z129941;
        
        public static StringAtom z15495;
        
        public static StringAtom m16950;
        
        public static StringAtom m31626;
        
        public static StringAtom z131155;
        
        public static StringAtom m4660;
        
        public static StringAtom z11675;
        
        public static StringAtom z135675;
        
        public static StringAtom m4738;
        
        public static StringAtom m1458;
        
        public static StringAtom z110363;
        
        public static StringAtom z14899;
        
        public static StringAtom z124917;
        
        public static StringAtom m24296;
        
        public static StringAtom m29664;
        
        public static StringAtom z19585;
        
        public static StringAtom m12552;
        
        public static StringAtom z14903;
        
        public static StringAtom z14775;
        
        public static StringAtom m22578;
        
        public static StringAtom z135411;
        
        public static StringAtom z115639;
        
        public static StringAtom z133491;
        
        public static StringAtom z137663;
        
        public static StringAtom z114745;
        
        public static StringAtom m24706;
        
        public static StringAtom m2798;
        
        public static StringAtom m29342;
        
        public static StringAtom z122331;
        
        public static StringAtom z114121;
        
        public static StringAtom z14661;
        
        public static StringAtom z1713;
        
        public static StringAtom m27140;
        
        public static StringAtom z129583;
        
        public static StringAtom m1694;
        
        public static StringAtom z19385;
        
        public static StringAtom z18787;
        
        public static StringAtom z112043;
        
        public static StringAtom z130475;
        
        public static StringAtom z11229;
        
        public static StringAtom z16581;
        
        public static StringAtom z114791;
        
        public static StringAtom m33184;
        
        public static StringAtom m9246;
        
        public static StringAtom m15882;
        
        public static StringAtom m6222;
        
        public static StringAtom z129161;
        
        public static StringAtom m37250;
        
        public static StringAtom z122643;
        
        public static StringAtom m10264;
        
        public static StringAtom m4064;
        
        public static StringAtom z13847;
        
        public static StringAtom m34536;
        
        public static StringAtom z119343;
        
        public static StringAtom m12436;
        
        public static IntegerAtom z137015;
        
        public static StringAtom m30512;
        
        public static StringAtom m7508;
        
        public static StringAtom z130143;
        
        public static StringAtom z120545;
        
        public static StringAtom m4900;
        
        public static StringAtom z121369;
        
        public static StringAtom z12561;
        
        public static StringAtom m29088;
        
        public static StringAtom m17074;
        
        public static StringAtom m880;
        
        public static StringAtom z16679;
        
        public static StringAtom m17364;
        
        public static StringAtom z15705;
        
        public static StringAtom m19418;
        
        public static StringAtom m2564;
        
        public static StringAtom z110067;
        
        public static StringAtom m4902;
        
        public static StringAtom m12886;
        
        public static StringAtom m22870;
        
        public static StringAtom m33130;
        
        public static StringAtom m3850;
        
        public static StringAtom z110921;
        
        public static StringAtom m27342;
        
        public static StringAtom m236;
        
        public static StringAtom m21854;
        
        public static StringAtom m642;
        
        public static StringAtom m30066;
        
        public static StringAtom z18781;
        
        public static StringAtom z137701;
        
        public static StringAtom m30036;
        
        public static StringAtom m17104;
        
        public static StringAtom z14751;
        
        public static StringAtom z113715;
        
        public static StringAtom m1904;
        
        public static StringAtom z137457;
        
        public static StringAtom m33238;
        
        public static StringAtom z116395;
        
        public static StringAtom m14818;
        
        public static StringAtom z118383;
        
        public static StringAtom z14851;
        
        public static StringAtom z126733;
        
        public static StringAtom z132615;
        
        public static StringAtom m5190;
        
        public static StringAtom z121867;
        
        public static StringAtom m31680;
        
        public static StringAtom z136053;
        
        public static StringAtom z1131;
        
        public static StringAtom z18341;
        
        public static StringAtom m4080;
        
        public static StringAtom m88;
        
        public static StringAtom z117519;
        
        public static StringAtom z115591;
        
        public static StringAtom m23986;
        
        public static StringAtom z116653;
        
        public static StringAtom z110469;
        
        public static StringAtom z114193;
        
        public static StringAtom z122831;
        
        public static StringAtom m6686;
        
        public static StringAtom m33576;
        
        public static StringAtom z111857;
        
        public static StringAtom z13921;
        
        public static StringAtom z136971;
        
        public static StringAtom z124003;
        
        public static StringAtom z137935;
        
        public static StringAtom z134229;
        
        public static StringAtom m2098;
        
        public static StringAtom z133607;
        
        public static StringAtom m10790;
        
        public static StringAtom m21380;
        
        public static StringAtom z134879;
        
        public static StringAtom m34332;
        
        public static StringAtom m156;
        
        public static StringAtom z14819;
        
        public static StringAtom z118817;
        
        public static StringAtom z135413;
        
        public static StringAtom z131707;
        
        public static StringAtom m12744;
        
        public static StringAtom z16887;
        
        public static StringAtom z134877;
        
        public static StringAtom m2692;
        
        public static StringAtom z114747;
        
        public static StringAtom m9856;
        
        public static StringAtom m30926;
        
        public static StringAtom z130183;
        
        public static StringAtom m3660;
        
        public static StringAtom z15189;
        
        public static StringAtom z120871;
        
        public static StringAtom z19729;
        
        public static StringAtom m33898;
        
        public static StringAtom z18299;
        
        public static StringAtom z121829;
        
        public static StringAtom z112687;
        
        public static StringAtom m7566;
        
        public static StringAtom m30056;
        
        public static StringAtom m30212;
        
        public static StringAtom z133617;
        
        public static StringAtom z11931;
        
        public static StringAtom m34878;
        
        public static StringAtom z129663;
        
        public static StringAtom m2602;
        
        public static StringAtom m11890;
        
        public static StringAtom m31354;
        
        public static StringAtom z16077;
        
        public static StringAtom m14924;
        
        public static StringAtom m36560;
        
        public static StringAtom m2504;
        
        public static StringAtom z15939;
        
        public static StringAtom m6012;
        
        public static StringAtom z116027;
        
        public static StringAtom z131059;
        
        public static StringAtom m19790;
        
        public static StringAtom z130153;
        
        public static StringAtom z111793;
        
        public static StringAtom z118869;
        
        public static StringAtom z117451;
        
        public static StringAtom m12018;
        
        public static StringAtom z16741;
        
        public static StringAtom z112677;
        
        public static StringAtom m34228;
        
        public static StringAtom z112287;
        
        public static StringAtom m23108;
        
        public static StringAtom z112143;
        
        public static StringAtom z134317;
        
        public static StringAtom z16631;
        
        public static StringAtom z116563;
        
        public static StringAtom m10272;
        
        public static StringAtom m24358;
        
        public static StringAtom m10348;
        
        public static StringAtom m10240;
        
        public static StringAtom z114525;
        
        public static StringAtom m5152;
        
        public static StringAtom m4830;
        
        public static StringAtom z134539;
        
        public static StringAtom z11689;
        
        public static StringAtom z133511;
        
        public static StringAtom z14065;
        
        public static StringAtom m18758;
        
        public static StringAtom m6442;
        
        public static StringAtom z118757;
        
        public static StringAtom m6564;
        
        public static StringAtom m33100;
        
        public static StringAtom z116175;
        
        /// <summary>
        /// This is the only FloatAtom field in the class. It has no initializer, so it starts as
        /// null.
        /// </summary>
        public static FloatAtom z11693;
        
        public static StringAtom z11687;
        
        public static StringAtom z16677;
        
        public static StringAtom m37222;
        
        public static StringAtom z116067;
        
        public static StringAtom m19690;
        
        public static StringAtom z117007;
        
        public static StringAtom m27330;
        
        public static StringAtom z120561;
        
        public static StringAtom z112607;
        
        public static StringAtom z151;
        
        public static StringAtom m37824;
        
        public static StringAtom m36578;
        
        public static StringAtom z118397;
        
        public static StringAtom m29146;
        
        public static StringAtom z110381;
        
        public static StringAtom m17354;
        
        public static StringAtom m17254;
        
        public static StringAtom z116743;
        
        public static StringAtom z120749;
        
        public static StringAtom m1740;
        
        public static StringAtom z17481;
        
        public static StringAtom m15586;
        
        public static StringAtom m31982;
        
        public static StringAtom m37850;
        
        public static StringAtom m34028;
        
        public static StringAtom m33070;
        
        public static StringAtom m22942;
        
        public static StringAtom m9928;
        
        public static StringAtom m7114;
        
        public static StringAtom m11816;
        
        public static StringAtom m14372;
        
        public static StringAtom m20786;
        
        public static StringAtom m37378;
        
        public static StringAtom m11856;
        
        public static StringAtom m1400;
        
        public static StringAtom m12472;
        
        public static StringAtom z14631;
        
        public static StringAtom z12227;
        
        public static StringAtom m6188;
        
        public static StringAtom m30456;
        
        public static StringAtom m15636;
        
        public static StringAtom z130457;
        
        public static StringAtom z11653;
        
        public static StringAtom z121283;
        
        public static StringAtom z113669;
        
        public static StringAtom m1688;
        
        public static StringAtom m4728;
        
        public static StringAtom m4750;
        
        public static StringAtom m8538;
        
        public static StringAtom z122699;
        
        public static StringAtom z17605;
        
        public static StringAtom m8402;
        
        public static StringAtom z120771;
        
        public static StringAtom m34040;
        
        public static StringAtom z16589;
        
        public static StringAtom z11739;
        
        public static StringAtom m12132;
        
        public static StringAtom z123125;
        
        public static StringAtom z114819;
        
        public static StringAtom m31638;
        
        public static StringAtom m17184;
        
        public static StringAtom z130809;
        
        public static StringAtom m2014;
        
        public static StringAtom m7624;
        
        public static StringAtom z137907;
        
        public static StringAtom z115613;
        
        public static StringAtom z110123;
        
        public static StringAtom m37750;
        
        public static StringAtom m29794;
        
        public static StringAtom z134027;
        
        public static StringAtom m17214;
        
        public static StringAtom z110523;
        
        public static StringAtom z16685;
        
        public static StringAtom z112101;
        
        public static StringAtom m2328;
        
        public static StringAtom z14763;
        
        public static StringAtom m2004;
        
        public static StringAtom z115583;
        
        public static StringAtom z112005;
        
        public static StringAtom z133941;
        
        public static StringAtom m23972;
        
        public static StringAtom m12080;
        
        public static StringAtom z13467;
        
        public static StringAtom z137431;
        
        public static StringAtom m2080;
        
        public static StringAtom z135755;
        
        public static StringAtom z128773;
        
        public static StringAtom z130513;
        
        public static StringAtom z111913;
        
        public static StringAtom m4762;
        
        public static StringAtom z111925;
        
        public static StringAtom m3722;
        
        public static StringAtom z123359;
        
        public static StringAtom m20758;
        
        public static StringAtom m20654;
        
        public static StringAtom m11488;
        
        public static StringAtom z118787;
        
        public static StringAtom z121711;
        
        public static StringAtom z135127;
        
        public static StringAtom z135113;
        
        public static StringAtom z16439;
        
        public static StringAtom m18728;
        
        public static StringAtom m6232;
        
        public static StringAtom z19707;
        
        public static StringAtom z118353;
        
        public static StringAtom m20676;
        
        public static StringAtom z129823;
        
        public static StringAtom z134527;
        
        public static StringAtom m2642;
        
        public static StringAtom z113955;
        
        public static StringAtom m32018;
        
        public static StringAtom m6052;
        
        public static StringAtom m42;
        
        public static StringAtom m6440;
        
        public static StringAtom m6496;
        
        public static StringAtom z112489;
        
        /// <summary>
        /// Like the other uninitialized integer fields, it stays null until assigned and wraps no
        /// number until then.
        /// </summary>
        public static IntegerAtom m9874;
        
        public static StringAtom z11747;
        
        public static StringAtom m6090;
        
        public static StringAtom z133561;
        
        public static StringAtom z115619;
        
        public static StringAtom z124705;
        
        public static StringAtom z110675;
        
        public static StringAtom z114497;
        
        public static StringAtom m1824;
        
        public static StringAtom m1474;
        
        public static StringAtom z114147;
        
        public static StringAtom m14456;
        
        public static StringAtom m12346;
        
        public static StringAtom z130455;
        
        public static StringAtom z133115;
        
        public static StringAtom m6888;
        
        public static StringAtom m37014;
        
        public static StringAtom z110121;
        
        public static StringAtom m15590;
        
        public static StringAtom m4356;
        
        public static StringAtom m12172;
        
        public static StringAtom m35676;
        
        public static StringAtom z129269;
        
        public static StringAtom z19003;
        
        public static StringAtom m30870;
        
        public static StringAtom z16585;
        
        public static StringAtom m12298;
        
        public static StringAtom z16535;
        
        public static StringAtom z16797;
        
        public static StringAtom z122909;
        
        public static StringAtom m18788;
        
        public static StringAtom m350;
        
        public static StringAtom z19359;
        
        public static StringAtom m9584;
        
        public static StringAtom z136185;
        
        public static StringAtom m33992;
        
        public static StringAtom m11270;
        
        public static StringAtom z11945;
        
        public static StringAtom z112469;
        
        public static StringAtom z11333;
        
        public static StringAtom z138149;
        
        public static StringAtom m11792;
        
        public static StringAtom z114457;
        
        public static StringAtom m4700;
        
        public static StringAtom m33546;
        
        public static StringAtom z110053;
        
        public static StringAtom z12731;
        
        public static StringAtom m5064;
        
        public static StringAtom m24318;
        
        public static StringAtom m10224;
        
        public static StringAtom m36576;
        
        public static StringAtom m30356;
        
        public static StringAtom z137067;
        
        public static StringAtom z114889;
        
        public static StringAtom z117509;
        
        public static StringAtom m17576;
        
        public static StringAtom z110311;
        
        public static StringAtom m33592;
        
        public static StringAtom z117421;
        
        public static StringAtom m12628;
        
        public static StringAtom z11695;
        
        public static StringAtom z134507;
        
        public static StringAtom m32668;
        
        public static StringAtom z112275;
        
        public static StringAtom m6632;
        
        public static StringAtom m16116;
        
        public static StringAtom z111983;
        
        public static StringAtom m36046;
        
        public static StringAtom z129469;
        
        public static StringAtom m18146;
        
        public static StringAtom m30442;
        
        public static StringAtom z122597;
        
        public static StringAtom z129955;
        
        public static StringAtom m31830;
        
        public static StringAtom z16291;
        
        public static StringAtom m22884;
        
        public static StringAtom m12618;
        
        public static StringAtom z118427;
        
        /// <summary>
        /// This is the last uninitialized integer field. The initialized atoms resume at 2420.
        /// </summary>
        public static IntegerAtom m9870;
        
        public static StringAtom z112297;
        
        public static StringAtom m12370;
        
        public static StringAtom m19358;
        
        public static StringAtom z120673;
        
        public static StringAtom z1207;
        
        public static StringAtom m582;
        
        public static StringAtom m22930;
        
        public static StringAtom m34052;
        
        public static StringAtom m7882;
        
        public static StringAtom m31608;
        
        public static StringAtom m22978;
        
        public static StringAtom m12310;
        
        public static StringAtom m4714;
        
        public static StringAtom m20840;
        
        public static StringAtom z129851;
        
        public static StringAtom m37988;
        
        public static StringAtom m29268;
        
        public static StringAtom z14063;
        
        public static StringAtom z14079;
        
        public static StringAtom z119403;
        
        public static StringAtom z137041;
        
        public static StringAtom m20732;
        
        public static StringAtom m1946;
        
        public static StringAtom z117967;
        
        public static StringAtom m6772;
        
        public static StringAtom z131249;
        
        public static StringAtom z14831;
        
        public static StringAtom m240;
        
        public static StringAtom m35138;
        
        public static StringAtom m3502;
        
        public static StringAtom z119461;
        
        public static StringAtom m2368;
        
        public static StringAtom z112681;
        
        public static StringAtom m11888;
        
        public static StringAtom m29882;
        
        public static StringAtom z111805;
        
        public static StringAtom m34540;
        
        public static StringAtom z19247;
        
        public static StringAtom z135909;
        
        public static StringAtom z137495;
        
        public static StringAtom m22848;
        
        public static StringAtom z14597;
        
        public static StringAtom m35412;
        
        public static StringAtom m15872;
        
        public static StringAtom z12521;
        
        public static StringAtom m15892;
        
        /// <summary>
        /// Initializers resume from here to the end of the class. Each field again gets its own new
        /// atom during static initialization.
        /// </summary>
        public static StringAtom z123971 = new StringAtom("WritingVAR");
        
        public static StringAtom z130437 = new StringAtom("transient ");
        
        public static StringAtom z133085 = new StringAtom("JUIT");
        
        public static StringAtom z130133 = new StringAtom("private ");
        
        public static StringAtom m36502 = new StringAtom("CASE:");
        
        /// <summary>
        /// The text opens a brace and starts an indented line ending in a namespace prefix with a
        /// trailing dot, matching m35506's shape but with a different final segment.
        /// </summary>
        public static StringAtom m31458 = new StringAtom("{\r\n    Zenletia.JLCA.testing.");
        
        /// <summary>
        /// The text ends a statement and then closes three nested blocks, each brace on its own
        /// line with shrinking indentation.
        /// </summary>
        public static StringAtom m32418 = new StringAtom(";\r\n    }\r\n  }\r\n}\r\n");
        
        public static StringAtom m29640 = new StringAtom("COMPILATIONUNIT:");
        
        public static StringAtom z132633 = new StringAtom("_VARSIN:");
        
        public static StringAtom m31058 = new StringAtom("|");
        
        public static StringAtom m13026 = new StringAtom("private ");
        
        public static StringAtom m3170 = new StringAtom("Test_");
        
        public static StringAtom m6532 = new StringAtom("atom");
        
        public static StringAtom z14901 = new StringAtom("private ");
        
        public static StringAtom z120671 = new StringAtom("Uit.JTestsParams ");
        
        /// <summary>
        /// The text begins by closing a call with "false);", then starts a second call on a new
        /// line, leaving its argument list open.
        /// </summary>
        public static StringAtom z15887 = new StringAtom("false);\r\n uitObject.addExclusion(");
        
        public static StringAtom z114829 = new StringAtom("IN_");
        
        public static StringAtom z135779 = new StringAtom("FPS");
        
        public static StringAtom z111981 = new StringAtom("moveto ");
        
        public static StringAtom z133897 = new StringAtom("IN_NAMESET");
        
        public static StringAtom z134333 = new StringAtom("uit");
        
        public static StringAtom m37568 = new StringAtom("WITH");
        
        /// <summary>
        /// The text starts a constant declaration on a new line and stops right after "=", so the
        /// value and the terminating semicolon come from later text.
        /// </summary>
        public static StringAtom z136987 = new StringAtom("\r\n public final static String regex=");
        
        /// <summary>
        /// The text closes a call, begins a return, and leaves both "new DeclaresPattern(id," and
        /// "p.add(" open, so two closing parentheses and a semicolon must follow.
        /// </summary>
        public static StringAtom z15681 = new StringAtom(");\r\nreturn\r\n  new DeclaresPattern(id,\r\n        p.add(");
        
        public static StringAtom m14934 = new StringAtom("protected");
        
        public static StringAtom z130163 = new StringAtom(" .uit directory of the UIT ");
        
        public static StringAtom z133461 = new StringAtom("IIN");
        
        public static StringAtom z130443 = new StringAtom("getKey(), _");
        
        public static StringAtom m30476 = new StringAtom("\r\n{\r\n");
        
        public static StringAtom z129853 = new StringAtom("RULEINIT");
        
        public static StringAtom m27144 = new StringAtom("DECLARES:");
        
        public static StringAtom z130411 = new StringAtom("instanceof ");
        
        public static StringAtom m26534 = new StringAtom("CONSTRAINT:");
        
        public static StringAtom m29572 = new StringAtom("from ");
        
        public static StringAtom m17314 = new StringAtom("_EXTENDS:");
        
        public static StringAtom m8902 = new StringAtom("MODIFIER:");
        
        public static StringAtom z14633 = new StringAtom("AMBIGUOUS_");
        
        /// <summary>
        /// The text closes a condition ending in "0)" and writes a break. The next line starts with
        /// a literal tab before "  if (!", and replacing that tab with spaces changes the atom.
        /// </summary>
        public static StringAtom z121779 = new StringAtom("0)\r\n        break;\r\n	  if (!");
        
        public static StringAtom m31032 = new StringAtom("Expected argument in lower case:");
        
        public static StringAtom m1560 = new StringAtom("( ");
        
        public static StringAtom m32038 = new StringAtom("LAMBDA:");
        
        public static StringAtom m37434 = new StringAtom("protected ");
        
        public static StringAtom z129231 = new StringAtom("BODY");
        
        public static StringAtom m34512 = new StringAtom("static");
        
        public static StringAtom z12479 = new StringAtom("\"");
        
        /// <summary>
        /// This repeats z16813's words with a leading space, as a separate instance.
        /// </summary>
        public static StringAtom z135637 = new StringAtom(" values of super classes: ");
        
        public static StringAtom m19666 = new StringAtom("FIELDDECL:");
        
        public static StringAtom z120831 = new StringAtom(" ");
        
        public static StringAtom z132093 = new StringAtom(" values of declaring of super classes: ");
        
        public static StringAtom m4852 = new StringAtom("AMPERSAND");
        
        public static StringAtom z116723 = new StringAtom("_LASTVARS");
        
        public static StringAtom m10950 = new StringAtom("strictfp ");
        
        public static StringAtom m6114 = new StringAtom("RAPLIST");
        
        public static StringAtom m37302 = new StringAtom("// de clases ");
        
        public static StringAtom m34230 = new StringAtom("import ");
        
        public static StringAtom z129677 = new StringAtom("Log.nameSpaceError(\"");
        
        public static StringAtom z122567 = new StringAtom("NAMESET");
        
        public static StringAtom z133591 = new StringAtom("version");
        
        public static StringAtom m11804 = new StringAtom("PROTECTED");
        
        public static StringAtom z131719 = new StringAtom("static ");
        
        public static StringAtom m6242 = new StringAtom("pragma");
        
        public static StringAtom m1070 = new StringAtom("compose");
        
        public static StringAtom m10550 = new StringAtom(" UIT ");
        
        public static StringAtom z129885 = new StringAtom("debugger");
        
        public static StringAtom z11071 = new StringAtom("return");
        
        /// <summary>
        /// A literal tab character sits before the closing parenthesis. The text then ends with CR
        /// LF and one space.
        /// </summary>
        public static StringAtom m7606 = new StringAtom(" _EXPR	 )\r\n ");
        
        public static StringAtom m2518 = new StringAtom("ARGS");
        
        public static StringAtom z129055 = new StringAtom("diagram");
        
        public static StringAtom m37648 = new StringAtom("/ ");
        
        public static StringAtom z129005 = new StringAtom("subroutine");
        
        public static StringAtom m22156 = new StringAtom("finalize");
        
        public static StringAtom z123973 = new StringAtom("global ");
        
        public static StringAtom z16633 = new StringAtom("ClassDecl");
        
        public static StringAtom z116425 = new StringAtom("COMMENT");
        
        public static StringAtom z116205 = new StringAtom("#");
        
        public static StringAtom m37012 = new StringAtom("IID");
        
        public static StringAtom z116493 = new StringAtom("JDOMNODE");
        
        public static StringAtom m15902 = new StringAtom(".;");
        
        public static StringAtom z16269 = new StringAtom("cast");
        
        public static StringAtom m9868 = new StringAtom("Ptrn");
        
        public static StringAtom m17046 = new StringAtom("__-__");
        
        public static StringAtom z13721 = new StringAtom("uitobject.goUntilStable(");
        
        public static StringAtom m17234 = new StringAtom("_DELEGATION;");
        
        public static StringAtom z120773 = new StringAtom("= false;\r\n\r\n\r\n  ");
        
        public static StringAtom z1907 = new StringAtom("lambda ");
        
        public static StringAtom m16792 = new StringAtom("_RULE");
        
        public static StringAtom z1253 = new StringAtom("import ");
        
        public static StringAtom z118803 = new StringAtom("static");
        
        public static StringAtom z117529 = new StringAtom("WHERE");
        
        public static StringAtom z130479 = new StringAtom("or ");
        
        public static StringAtom m17586 = new StringAtom("_COMMENT");
        
        public static StringAtom z114579 = new StringAtom("_VARS)\r\n  ");
        
        public static StringAtom z129107 = new StringAtom("ATTENTION variables !!\r\n  ");
        
        /// <summary>
        /// A literal tab sits inside the text before the closing parenthesis, followed by CR LF and
        /// two spaces.
        /// </summary>
        public static StringAtom m10522 = new StringAtom(" _THIS	 )\r\n  ");
        
        public static StringAtom z130509 = new StringAtom(" : ");
        
        public static StringAtom m1692 = new StringAtom("void run() \r\n  ");
        
        public static StringAtom m35364 = new StringAtom("// UITs ");
        
        public static StringAtom m988 = new StringAtom("%");
        
        /// <summary>
        /// The two literals are joined at compile time into "(final EndMap^", the same text that
        /// m8532 holds as a separate atom.
        /// </summary>
        public static StringAtom m2502 = new StringAtom("(final EndMap" +
                "^");
        
        /// <summary>
        /// The declaration stops right after the opening quote of its string value. The appended
        /// text becomes the string's content, and a closing quote and semicolon must follow.
        /// </summary>
        public static StringAtom z129753 = new StringAtom("public final static String uit_local_name = \"");
        
        public static StringAtom z122835 = new StringAtom("no references detected for attribute ");
        
        public static StringAtom z121043 = new StringAtom(" values:\r\n");
        
        public static StringAtom m24360 = new StringAtom("SAVE:");
        
        public static StringAtom m17614 = new StringAtom("{");
        
        public static StringAtom m6548 = new StringAtom("@State");
        
        public static StringAtom m19908 = new StringAtom("(ID id, String nameo) \r\n  ");
        
        public static StringAtom z13661 = new StringAtom(".add(m.");
        
        public static StringAtom m37028 = new StringAtom("Expected a Map");
        
        /// <summary>
        /// The text starts at ".getDecl();", so earlier text must supply the receiver and the
        /// assignment to declOrObject. When declOrObject is null it throws Err with a message built
        /// from id and nameo. For example, with nameo "size" the message ends "has no declaration
        /// for size". Otherwise it reads the id into declOrObjectID.
        /// </summary>
        public static StringAtom z17623 = new StringAtom(".getDecl();\r\n  if (declOrObject==null)\r\n    throw new Err(id+\" has no declaration for \"+nameo);\r\n  final ID declOrObjectID=declOrObject.getId();\r\n  \r\n  ");
        
        public static StringAtom m1504 = new StringAtom("Assigning qualified type:");
        
        public static StringAtom m29630 = new StringAtom("COMPILATIONUNIT");
        
        public static StringAtom z14191 = new StringAtom("();\r\n  }\r\n}");
        
        public static StringAtom m13714 = new StringAtom("true);\r\n");
        
        /// <summary>
        /// The text starts with "()" so it continues a name joined before it. It ends with a
        /// statement that passes id, qname and slotsOfArgs to match, followed by CR LF.
        /// </summary>
        public static StringAtom z15339 = new StringAtom("().allStreams())\r\n  yield match(id,qname,slotsOfArgs);\r\n");
        
        /// <summary>
        /// The message starts with a period and ends with a colon and a space. It follows a
        /// preceding sentence, and the reported value is appended after it.
        /// </summary>
        public static StringAtom m34538 = new StringAtom(". It is: ");
    }
}
