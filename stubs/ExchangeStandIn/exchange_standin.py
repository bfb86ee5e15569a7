#!/usr/bin/env python3
"""Plain stand-in for the Exchange server, for the EWS replacement in stubs/Microsoft.Exchange.WebServices.

A small HTTP server on 127.0.0.1 that answers each XML request POSTed to /EWS/exchange.asmx
(404 on any other path) from a folder of mailboxes: DATA/mailboxes/<smtp address>/ holds a mailbox's
folder tree of .eml files, DATA/public/ the public folders. It checks the administrator's
credentials (Basic authentication, "DOMAIN\\user" or "user"), and finds the impersonated mailbox by
the id its impersonation type names (SMTP address, principal name or SID), read from the directory
stand-in's LDIF. It is not Exchange's SOAP protocol.
"""
import argparse
import base64
import datetime
import email.utils
import os
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.etree import ElementTree as ET

WELL_KNOWN = {"Inbox": "m/Inbox", "MsgFolderRoot": "m/", "PublicFoldersRoot": "p/"}


class Fault(Exception):
    pass


def read_directory(path):
    """Maps (impersonation type, id in lower case) to the recipient's SMTP address."""
    ids = {}
    with open(path, encoding="utf-8") as ldif:
        for block in ldif.read().split("\n\n"):
            entry = {}
            for line in block.splitlines():
                name, _, value = line.partition(":")
                entry[name] = value.strip()
            if "mail" in entry:
                mail = entry["mail"]
                ids[("SmtpAddress", mail.lower())] = mail
                if "userPrincipalName" in entry:
                    ids[("PrincipalName", entry["userPrincipalName"].lower())] = mail
                if "objectSid" in entry:
                    ids[("SID", entry["objectSid"].lower())] = mail
    return ids


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        if self.path.lower() != "/ews/exchange.asmx":
            return self.fail(404, "Not Found")
        if not self.authorized():
            return self.fail(401, "Unauthorized")
        try:
            request = ET.fromstring(body)
            root = self.mailbox(request)
            answer = ET.Element("Response")
            getattr(self, "op_" + request.get("Operation"))(request, root, answer)
            self.answer(200, answer)
        except Fault as fault:
            self.fail(500, str(fault))

    def fail(self, status, message):
        error = ET.Element("Error")
        error.text = message
        self.answer(status, error)

    def authorized(self):
        header = self.headers.get("Authorization", "")
        if not header.startswith("Basic "):
            return False
        login, _, password = base64.b64decode(header[6:]).decode("utf-8").partition(":")
        domain, _, user = login.rpartition("\\")
        return (user.lower() == ARGS.user.lower() and password == ARGS.password
                and domain.lower() in ("", ARGS.domain.lower()))

    def mailbox(self, request):
        kind, mailbox_id = request.get("ImpersonationType"), request.get("ImpersonationId")
        if not mailbox_id:
            raise Fault("The account does not have a mailbox: impersonate a mailbox.")
        address = DIRECTORY.get((kind, mailbox_id.lower()))
        folder = os.path.join(ARGS.data, "mailboxes", address or "")
        if not address or not os.path.isdir(folder):
            raise Fault("The impersonation principal %s (%s) has no mailbox on this server." % (mailbox_id, kind))
        return folder

    def resolve(self, root, folder_id):
        area, _, relative = folder_id.partition("/")
        if ".." in relative.split("/") or area not in ("m", "p"):
            raise Fault("The id %s is malformed." % folder_id)
        base = root if area == "m" else os.path.join(ARGS.data, "public")
        return os.path.join(base, relative)

    def folder(self, request, root):
        folder_id = request.get("FolderId") or WELL_KNOWN.get(request.get("WellKnownFolder"), "")
        path = self.resolve(root, folder_id)
        if not os.path.isdir(path):
            raise Fault("The specified folder could not be found in the store.")
        return folder_id.rstrip("/"), path

    def describe(self, folder_id, path):
        return ET.Element("Folder", Id=folder_id, DisplayName=os.path.basename(path.rstrip("/")))

    def page(self, request, answer, rows):
        offset, size = int(request.get("Offset", 0)), int(request.get("MaxEntries", 100))
        answer.set("MoreAvailable", "true" if offset + size < len(rows) else "false")
        answer.extend(rows[offset:offset + size])

    def op_GetFolder(self, request, root, answer):
        answer.append(self.describe(*self.folder(request, root)))

    def op_FindFolders(self, request, root, answer):
        folder_id, path = self.folder(request, root)
        names = sorted(n for n in os.listdir(path) if os.path.isdir(os.path.join(path, n)))
        self.page(request, answer, [self.describe(folder_id + "/" + n, os.path.join(path, n)) for n in names])

    def op_FindItems(self, request, root, answer):
        folder_id, path = self.folder(request, root)
        since = request.get("DateTimeReceivedFrom", "0001")
        items = []
        for name in os.listdir(path):
            if name.endswith(".eml"):
                received = received_date(os.path.join(path, name))
                if received >= since:
                    items.append(ET.Element("Item", Id=folder_id + "/" + name, DateTimeReceived=received))
        self.page(request, answer, sorted(items, key=lambda item: item.get("DateTimeReceived")))

    def op_GetItem(self, request, root, answer):
        path = self.resolve(root, request.get("ItemId"))
        if not os.path.isfile(path):
            raise Fault("The specified object was not found in the store.")
        item = ET.SubElement(answer, "Item", Id=request.get("ItemId"), DateTimeReceived=received_date(path))
        if "MimeContent" in request.get("Properties", "").split():
            with open(path, "rb") as eml:
                ET.SubElement(item, "MimeContent").text = base64.b64encode(eml.read()).decode("ascii")

    def answer(self, status, element):
        data = ET.tostring(element, encoding="utf-8")
        self.send_response(status)
        if status == 401:
            self.send_header("WWW-Authenticate", 'Basic realm="EWS"')
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def received_date(path):
    with open(path, encoding="utf-8", errors="replace") as eml:
        for line in eml:
            if line.lower().startswith("date:"):
                return email.utils.parsedate_to_datetime(line[5:].strip()).astimezone(datetime.timezone.utc).strftime("%Y-%m-%dT%H:%M:%SZ")
    return "0001-01-01T00:00:00Z"


if __name__ == "__main__":
    here = os.path.dirname(os.path.abspath(__file__))
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", type=int, default=8081)
    parser.add_argument("--data", default=os.path.join(here, "..", "data"))
    parser.add_argument("--directory", default=os.path.join(here, "..", "ldap", "directory.ldif"))
    parser.add_argument("--user", default="administrator")
    parser.add_argument("--password", default="Exchange1")
    parser.add_argument("--domain", default="CORP")
    ARGS = parser.parse_args()
    DIRECTORY = read_directory(ARGS.directory)
    ThreadingHTTPServer(("127.0.0.1", ARGS.port), Handler).serve_forever()
