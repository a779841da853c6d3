/*
 * Stand-in for the card terminal's native library GpeEcrCommLib.dll (a device's driver that
 * can't be had here). Built as libGpeEcrCommLib.so; DormeMex.dll.config maps the Windows entry
 * point names (_GpePosLib_OpenLibrary@4, ...) onto the functions below for Mono.
 *
 * Parameter trees are addressed by integer ids: CreatePrmTree makes a root with an input and an
 * output tree. RunTransaction answers from the input tree like a terminal with one card inserted
 * (the card and the limits come from the EcrCfg.ini given to OpenLibrary), writes the reply into
 * the output tree, prints the receipt through the print callback and asks the dialog callback
 * for the signature on an approved purchase.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define RC_OK 0
#define RC_ERROR (-1)
#define RC_TAG_NOT_FOUND (-72)
#define VERSION 0x0102

/* tags and classes, as in GpeTrxClass.cs */
enum { TID = 1, TS = 2, AMT = 3, CB_AMT = 4, CUR = 5, AUTH_CODE = 6, CARD = 7, PAN = 8, RESPCODE = 9,
       EXPIRDATE = 11, AID = 13, TRXNO = 15, SUM = 16, MEAL_AMT = 19, SEQ_NUM = 26, EXTRA_TEXT = 27,
       EM_PAN = 33, TIP_AMT = 34 };
enum { STAG_DEBIT_COUNT = 101, STAG_DEBIT_SUM = 102, STAG_CREDIT_COUNT = 103, STAG_CREDIT_SUM = 104,
       STAG_CB_COUNT = 105, STAG_CB_SUM = 106 };
enum { PURCHASE = 1, PURCHASE_CB = 2, VOID_CID = 4, CLOSE_TOTALS = 10, SUB_TOTALS = 11, HOST_HANDSHAKE = 13,
       RLM = 12, TMS_CONNECT = 14, LAST_TMS_CONNECT = 15, INIT = 16, LAST_CLASS = 18 };
static const char *CLASS_NAMES[] = { "", "PURCHASE", "PURCHASE WITH CASHBACK", "REFUND", "VOID", "PREAUTHORISATION",
    "INCREMENTAL PREAUTHORISATION", "PREAUTH COMPLETION", "PREAUTH COMPLETION", "TRANSACTION CANCELLATION",
    "CLOSE TOTALS", "SUBTOTALS", "RLM", "HOST HANDSHAKE", "TMS CONNECT", "LAST TMS CONNECT", "INIT",
    "GAMBLING WINNINGS", "QUASI-CASH" };

typedef int (*PrintCb)(const char *text, int codePage, int imd, int test);
typedef int (*DisplayCb)(const char *text, int codePage, int test);
typedef int (*DialogCb)(int dialog, int test);

typedef struct { int tag; int isText; int value; char *text; int subTree; } Entry;
/* kind: 0 released, 1 root, 2 tree */
typedef struct { int kind; int classId; int in, out; int root; Entry *entries; int count; char *receipt; } Node;

static Node *nodes;
static int nodeCount;
static int opened;
static char terminalId[16], cardName[24], cardNumber[24];
static long partialAbove, declineAbove;
static unsigned transactions;
static PrintCb printCb;
static DisplayCb displayCb;
static DialogCb dialogCb;

static Node *node(int id, int kind)
{
    return (id > 0 && id < nodeCount && nodes[id].kind == kind) ? &nodes[id] : NULL;
}

static int newNode(int kind, int root)
{
    if (nodeCount == 0)
        nodeCount = 1; /* id 0 stays invalid */
    nodes = realloc(nodes, sizeof(Node) * (nodeCount + 1));
    memset(&nodes[nodeCount], 0, sizeof(Node));
    nodes[nodeCount].kind = kind;
    nodes[nodeCount].root = root;
    return nodeCount++;
}

static Entry *find(Node *tree, int tag)
{
    for (int i = 0; i < tree->count; i++)
        if (tree->entries[i].tag == tag)
            return &tree->entries[i];
    return NULL;
}

static Entry *put(int treeId, int tag)
{
    Node *tree = node(treeId, 2);
    if (!tree)
        return NULL;
    Entry *e = find(tree, tag);
    if (!e) {
        tree->entries = realloc(tree->entries, sizeof(Entry) * (tree->count + 1));
        e = &tree->entries[tree->count++];
        memset(e, 0, sizeof(Entry));
        e->tag = tag;
    }
    free(e->text);
    e->text = NULL;
    e->isText = 0;
    e->subTree = 0;
    return e;
}

static void releaseTree(int id)
{
    Node *tree = node(id, 2);
    if (!tree)
        return;
    for (int i = 0; i < tree->count; i++) {
        free(tree->entries[i].text);
        releaseTree(tree->entries[i].subTree);
    }
    free(tree->entries);
    tree->entries = NULL;
    tree->count = 0;
    tree->kind = 0;
}

int GpePosLib_OpenLibrary(const char *path)
{
    FILE *f = path ? fopen(path, "r") : NULL;
    char line[256];
    if (!f)
        return RC_ERROR;
    terminalId[0] = cardName[0] = cardNumber[0] = 0;
    partialAbove = declineAbove = 0;
    while (fgets(line, sizeof line, f)) {
        char *eq = strchr(line, '=');
        if (line[0] == ';' || !eq)
            continue;
        *eq++ = 0;
        eq[strcspn(eq, "\r\n")] = 0;
        if (!strcmp(line, "TerminalId")) snprintf(terminalId, sizeof terminalId, "%.8s", eq);
        else if (!strcmp(line, "CardName")) snprintf(cardName, sizeof cardName, "%.20s", eq);
        else if (!strcmp(line, "CardNumber")) snprintf(cardNumber, sizeof cardNumber, "%.19s", eq);
        else if (!strcmp(line, "PartialApprovalAbove")) partialAbove = atol(eq);
        else if (!strcmp(line, "DeclineAbove")) declineAbove = atol(eq);
    }
    fclose(f);
    opened = 1;
    return RC_OK;
}

int GpePosLib_CloseLibrary(void)
{
    opened = 0;
    printCb = NULL;
    displayCb = NULL;
    dialogCb = NULL;
    return RC_OK;
}

int GpePosLib_GetVersion(void) { return VERSION; }
int GpePosLib_RegisterPrintCB(PrintCb cb) { printCb = cb; return RC_OK; }
int GpePosLib_RegisterDisplayCB(DisplayCb cb) { displayCb = cb; return RC_OK; }
int GpePosLib_RegisterDialogCB(DialogCb cb) { dialogCb = cb; return RC_OK; }

int GpePosLib_CreatePrmTree(int classId)
{
    if (classId <= 0 || classId > LAST_CLASS)
        return RC_ERROR;
    int root = newNode(1, 0);
    int in = newNode(2, root), out = newNode(2, root);
    nodes[root].classId = classId;
    nodes[root].in = in;
    nodes[root].out = out;
    return root;
}

int GpePosLib_ReleaseTree(int rootId)
{
    Node *root = node(rootId, 1);
    if (!root)
        return RC_ERROR;
    releaseTree(root->in);
    releaseTree(root->out);
    free(root->receipt);
    root->receipt = NULL;
    root->kind = 0;
    return RC_OK;
}

int GpePosLib_GetInputTree(int rootId) { Node *r = node(rootId, 1); return r ? r->in : 0; }
int GpePosLib_GetOutputTree(int rootId) { Node *r = node(rootId, 1); return r ? r->out : 0; }

int GpePosLib_AddIntTag(int treeId, int tag, int value)
{
    Entry *e = put(treeId, tag);
    if (!e)
        return RC_ERROR;
    e->value = value;
    return RC_OK;
}

int GpePosLib_AddStringTag(int treeId, int tag, const char *value)
{
    Entry *e = put(treeId, tag);
    if (!e || !value)
        return RC_ERROR;
    e->isText = 1;
    e->text = strdup(value);
    return RC_OK;
}

int GpePosLib_AddSubTree(int treeId, int tag)
{
    if (!node(treeId, 2))
        return 0;
    int sub = newNode(2, nodes[treeId].root);
    put(treeId, tag)->subTree = sub;
    return sub;
}

int GpePosLib_GetIntTag(int treeId, int tag)
{
    Node *tree = node(treeId, 2);
    if (!tree)
        return RC_ERROR;
    Entry *e = find(tree, tag);
    return (e && !e->isText && !e->subTree) ? e->value : RC_TAG_NOT_FOUND;
}

int GpePosLib_GetStringTag(int treeId, int tag, char *value)
{
    Node *tree = node(treeId, 2);
    if (!tree || !value)
        return RC_ERROR;
    Entry *e = find(tree, tag);
    if (!e || !e->isText)
        return RC_TAG_NOT_FOUND;
    strcpy(value, e->text);
    return RC_OK;
}

int GpePosLib_GetSubTree(int treeId, int tag)
{
    Node *tree = node(treeId, 2);
    if (!tree)
        return RC_ERROR;
    Entry *e = find(tree, tag);
    return (e && e->subTree) ? e->subTree : RC_TAG_NOT_FOUND;
}

static const char *text(int treeId, int tag)
{
    Entry *e = find(&nodes[treeId], tag);
    return (e && e->isText) ? e->text : NULL;
}

static void copyInt(int in, int out, int tag, char *receipt, const char *label)
{
    int value = GpePosLib_GetIntTag(in, tag);
    if (value == RC_TAG_NOT_FOUND)
        return;
    GpePosLib_AddIntTag(out, tag, value);
    sprintf(receipt + strlen(receipt), "%s: %d\n", label, value);
}

static void print(const char *receipt)
{
    if (printCb)
        printCb(receipt, 0, 0, 0);
}

static int repeat(int rootId, const char *id)
{
    int out = nodes[rootId].out;
    for (int r = rootId - 1; r > 0; r--) {
        Node *past = node(r, 1);
        if (!past || past->classId == RLM || !find(&nodes[past->out], RESPCODE))
            continue;
        const char *trx = text(past->out, TRXNO);
        if (id && (!trx || strcmp(trx, id)))
            continue;
        Node *from = &nodes[past->out];
        for (int i = 0; i < from->count; i++)
            if (from->entries[i].isText)
                GpePosLib_AddStringTag(out, from->entries[i].tag, from->entries[i].text);
            else if (!from->entries[i].subTree)
                GpePosLib_AddIntTag(out, from->entries[i].tag, from->entries[i].value);
        print(past->receipt ? past->receipt : "");
        return RC_OK;
    }
    GpePosLib_AddIntTag(out, RESPCODE, 25); /* no such transaction */
    GpePosLib_AddStringTag(out, TID, terminalId);
    return RC_OK;
}

int GpePosLib_RunTransaction(int classId, int rootId)
{
    Node *root = node(rootId, 1);
    if (!opened || !root || root->classId != classId)
        return RC_ERROR;
    int in = root->in, out = root->out;
    int isCard = classId < CLOSE_TOTALS || classId > INIT;
    int amount = GpePosLib_GetIntTag(in, AMT);
    char stamp[16], value[64], receipt[1024];
    time_t now = time(NULL);
    strftime(stamp, sizeof stamp, "%y%m%d%H%M%S", localtime(&now));
    transactions++;

    if (classId == RLM) /* repeats the reply of the given transaction, or of the last one */
        return repeat(rootId, text(in, TRXNO));

    int code = 0;
    if (amount != RC_TAG_NOT_FOUND && declineAbove > 0 && amount > declineAbove)
        code = 51;
    else if (amount != RC_TAG_NOT_FOUND && partialAbove > 0 && amount > partialAbove) {
        code = 10;
        amount = (int)partialAbove;
    }
    GpePosLib_AddIntTag(out, RESPCODE, code);
    GpePosLib_AddStringTag(out, TID, terminalId);
    GpePosLib_AddStringTag(out, TS, stamp);
    snprintf(receipt, sizeof receipt, "%s\nTID: %s\nDATE: %s\n", CLASS_NAMES[classId], terminalId, stamp);
    if (code > 10) {
        strcat(receipt, "DECLINED\n");
    } else {
        if (amount != RC_TAG_NOT_FOUND) {
            GpePosLib_AddIntTag(out, AMT, amount);
            sprintf(receipt + strlen(receipt), "AMOUNT: %d\n", amount);
        }
        copyInt(in, out, CB_AMT, receipt, "CASHBACK");
        copyInt(in, out, TIP_AMT, receipt, "TIP");
        copyInt(in, out, MEAL_AMT, receipt, "MEAL VOUCHER");
        copyInt(in, out, CUR, receipt, "CURRENCY");
        if (isCard && classId != VOID_CID) {
            const char *lastFour = text(in, EM_PAN);
            size_t n = strlen(cardNumber);
            snprintf(value, sizeof value, "************%s", lastFour ? lastFour : (n > 4 ? cardNumber + n - 4 : cardNumber));
            GpePosLib_AddStringTag(out, PAN, value);
            GpePosLib_AddStringTag(out, CARD, cardName);
            GpePosLib_AddStringTag(out, AID, "A0000000031010");
            GpePosLib_AddStringTag(out, EXPIRDATE, "2912");
            snprintf(value, sizeof value, "%06u", (transactions * 7919u) % 1000000u);
            GpePosLib_AddStringTag(out, AUTH_CODE, text(in, AUTH_CODE) ? text(in, AUTH_CODE) : value);
            snprintf(value, sizeof value, "%06u", transactions);
            GpePosLib_AddStringTag(out, SEQ_NUM, text(in, SEQ_NUM) ? text(in, SEQ_NUM) : value);
            snprintf(value, sizeof value, "%012u", transactions);
            GpePosLib_AddStringTag(out, TRXNO, text(in, TRXNO) ? text(in, TRXNO) : value);
            sprintf(receipt + strlen(receipt), "CARD: %s %s\nAUTH CODE: %s\n", cardName, text(out, PAN), text(out, AUTH_CODE));
        }
        Entry *sum = find(&nodes[in], SUM);
        if (sum && sum->subTree) {
            int s = sum->subTree;
            sprintf(receipt + strlen(receipt), "DEBIT: %d %s\nCREDIT: %d %s\nCASHBACK: %d %s\n",
                GpePosLib_GetIntTag(s, STAG_DEBIT_COUNT), text(s, STAG_DEBIT_SUM) ? text(s, STAG_DEBIT_SUM) : "",
                GpePosLib_GetIntTag(s, STAG_CREDIT_COUNT), text(s, STAG_CREDIT_SUM) ? text(s, STAG_CREDIT_SUM) : "",
                GpePosLib_GetIntTag(s, STAG_CB_COUNT), text(s, STAG_CB_SUM) ? text(s, STAG_CB_SUM) : "");
        }
        if (classId >= TMS_CONNECT && classId <= INIT) {
            snprintf(value, sizeof value, "%s %s OK", CLASS_NAMES[classId], stamp);
            GpePosLib_AddStringTag(out, EXTRA_TEXT, value);
        }
        strcat(receipt, code == 10 ? "PARTIAL APPROVED\n" : "APPROVED\n");
    }
    if (displayCb)
        displayCb(code > 10 ? "DECLINED" : "APPROVED", 0, 0);
    free(root->receipt);
    root->receipt = strdup(receipt);
    print(receipt);
    if (code <= 10 && (classId == PURCHASE || classId == PURCHASE_CB) && dialogCb)
        dialogCb(1, 0);
    return RC_OK;
}
